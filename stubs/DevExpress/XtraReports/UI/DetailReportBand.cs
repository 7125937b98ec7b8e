// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Bands printed for each row of DataMember (a list read from the row around it), or once
    /// with the row around it when DataMember is empty.</summary>
    public class DetailReportBand : Band
    {
        public DetailReportBand()
        {
            Bands = new BandCollection();
        }

        public BandCollection Bands { get; private set; }

        public string DataMember { get; set; }

        internal override void Render(ReportWriter writer, DataContext context, int x)
        {
            var rows = string.IsNullOrEmpty(DataMember) ? null : DataContext.ToList(context == null ? null : context.Resolve(DataMember));
            ReportBody.Render(Bands, writer, context, DataMember, rows, x);
        }
    }
}
