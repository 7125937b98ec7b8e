// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: bands of controls printed for the rows of DataSource (at DataMember). CreateDocument lays
    /// them out on pages of PaperKind less Margins (1/100 inch) into PrintingSystem.Pages; LoadLayout reads the
    /// XML layout described in ReportLayoutLoader.</summary>
    public class XtraReport : Component
    {
        private PrintingSystem printingSystem;

        public XtraReport()
        {
            Bands = new BandCollection();
            PaperKind = PaperKind.Letter;
            Margins = new Margins(100, 100, 100, 100);
            PageSize = new Size(850, 1100);
        }

        public string Name { get; set; }

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public BandCollection Bands { get; private set; }

        public PaperKind PaperKind { get; set; }

        public bool Landscape { get; set; }

        public Margins Margins { get; set; }

        /// <summary>The page size for PaperKind.Custom, in 1/100 inch.</summary>
        public Size PageSize { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem ?? (printingSystem = new PrintingSystem()); }
        }

        public PageList Pages
        {
            get { return PrintingSystem.Pages; }
        }

        internal Size PageSizeInUnits
        {
            get
            {
                Size size;
                switch (PaperKind)
                {
                    case PaperKind.A3: size = new Size(1169, 1654); break;
                    case PaperKind.A4: size = new Size(827, 1169); break;
                    case PaperKind.A5: size = new Size(583, 827); break;
                    case PaperKind.Legal: size = new Size(850, 1400); break;
                    case PaperKind.Letter: size = new Size(850, 1100); break;
                    default: size = PageSize; break;
                }
                return Landscape ? new Size(size.Height, size.Width) : size;
            }
        }

        public void CreateDocument()
        {
            CreateDocument(false);
        }

        /// <summary>Prints the report into new pages (at once; the flag asking for background building is ignored).</summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            var writer = new ReportWriter(this, RootContext(null));
            writer.NewPage();
            RenderBody(writer, null, writer.Left);
            var pages = writer.Finish();
            PrintingSystem.Pages.Clear();
            foreach (var page in pages)
                PrintingSystem.Pages.Add(page);
        }

        public void LoadLayout(Stream stream)
        {
            ReportLayoutLoader.Load(this, stream);
        }

        public void LoadLayout(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                LoadLayout(stream);
        }

        /// <summary>The control (or band) of that name in the report's bands; recursive also searches inside controls.</summary>
        public XRControl FindControl(string name, bool recursive)
        {
            foreach (var band in Bands)
            {
                if (band.Name == name)
                    return band;
                var found = band.Find(name, recursive) ?? FindIn(band as DetailReportBand, name, recursive);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static XRControl FindIn(DetailReportBand detail, string name, bool recursive)
        {
            if (detail == null)
                return null;
            foreach (var band in detail.Bands)
            {
                var found = band.Name == name ? band : band.Find(name, recursive) ?? FindIn(band as DetailReportBand, name, recursive);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal void RenderBody(ReportWriter writer, DataContext parent, int x)
        {
            var root = RootContext(parent);
            var rows = DataSource == null && string.IsNullOrEmpty(DataMember) ? null
                : DataContext.ToList(string.IsNullOrEmpty(DataMember) ? DataSource : (root == null ? null : root.Resolve(DataMember)));
            ReportBody.Render(Bands, writer, root, DataMember, rows, x);
        }

        private DataContext RootContext(DataContext parent)
        {
            return DataSource == null ? parent : new DataContext(DataSource, null, parent) { IsReportData = true };
        }
    }
}
