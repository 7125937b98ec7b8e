// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Cuts printed bands into pages: a white bitmap per page (1 pixel = 1/100 inch), the report's margins
    /// kept free, its page headers drawn on top of and page footers at the bottom of every page.</summary>
    internal sealed class ReportWriter
    {
        private readonly XtraReport report;
        private readonly DataContext context;
        private readonly List<Page> pages = new List<Page>();
        private readonly Size size;
        private readonly int footerHeight;
        private Bitmap bitmap;
        private bool breakWaiting;

        public ReportWriter(XtraReport report, DataContext context)
        {
            this.report = report;
            this.context = context;
            size = report.PageSizeInUnits;
            footerHeight = report.Bands.OfType<PageFooterBand>().Sum(b => b.FullHeight);
        }

        public Graphics Graphics { get; private set; }

        /// <summary>The current line on the page, in 1/100 inch from its top edge.</summary>
        public int Y { get; set; }

        public int PageCount
        {
            get { return pages.Count + (bitmap != null ? 1 : 0); }
        }

        public int Left
        {
            get { return report.Margins.Left; }
        }

        public int Bottom
        {
            get { return size.Height - report.Margins.Bottom - footerHeight; }
        }

        /// <summary>Starts a new page unless the height fits below the current line (or the page is still empty),
        /// or when a page break waits.</summary>
        public void EnsureSpace(int height)
        {
            if (Graphics == null || breakWaiting || (Y + height > Bottom && Y > Top))
                NewPage();
        }

        /// <summary>Makes the next printed line start a new page (so a break at the end adds no empty page).</summary>
        public void BreakPage()
        {
            breakWaiting = true;
        }

        public void NewPage()
        {
            breakWaiting = false;
            FinishPage();
            bitmap = new Bitmap(size.Width, size.Height);
            bitmap.SetResolution(100f, 100f);
            Graphics = Graphics.FromImage(bitmap);
            Graphics.Clear(Color.White);
            Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Y = report.Margins.Top;
            foreach (var band in report.Bands.OfType<PageHeaderBand>())
            {
                band.DrawAt(Graphics, context, Left, Y);
                Y += band.FullHeight;
            }
            Top = Y;
        }

        public IList<Page> Finish()
        {
            FinishPage();
            return pages;
        }

        private int Top { get; set; }

        private void FinishPage()
        {
            if (bitmap == null)
                return;
            var y = Bottom;
            foreach (var band in report.Bands.OfType<PageFooterBand>())
            {
                band.DrawAt(Graphics, context, Left, y);
                y += band.FullHeight;
            }
            Graphics.Dispose();
            Graphics = null;
            pages.Add(new Page(bitmap));
            bitmap = null;
        }
    }
}
