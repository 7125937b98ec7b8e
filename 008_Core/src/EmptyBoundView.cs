/*
 * Creates a subreport from the RoyaltyReport layout through the shared CreateLayoutSubreport
 * helper; the filters argument is not passed on.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class EmptyBoundView : BindingSourceBase, IBoundView
{
    public EmptyBoundView(BindingSource source) : base(source)
    {
    }

    public static XRSubreport CreateSubreport(ReportFilters filters, object data)
    {
        return BindingSourceBase.CreateLayoutSubreport("RoyaltyReport", data);
    }
}
