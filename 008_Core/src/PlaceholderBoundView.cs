/*
 * Creates a subreport from the TotalTimeSpent layout through CreateLayoutSubreport, binding the
 * supplied data; the filters are not used.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class PlaceholderBoundView : BindingSourceBase, IBoundView
{
    public PlaceholderBoundView(BindingSource source) : base(source)
    {
    }

    public static XRSubreport CreateSubreport(ReportFilters filters, object data)
    {
        return BindingSourceBase.CreateLayoutSubreport("TotalTimeSpent", data);
    }
}
