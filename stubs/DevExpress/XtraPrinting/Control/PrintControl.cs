// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>Shows a printing system's pages one under another (or two side by side), zoomed, with the
    /// selected page scrolled into view; the preview bar's page, zoom and layout commands act here.</summary>
    public class PrintControl : ScrollableControl
    {
        private const int Gap = 12;
        private PrintingSystem printingSystem;
        private float zoom = 1f;
        private int selectedPageIndex;
        private int columns = 1;

        public PrintControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>Raised when the selected page, the page count or the zoom changes.</summary>
        public event EventHandler StateChanged;

        public bool IsMetric { get; set; }

        public Font TooltipFont { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null)
                {
                    printingSystem.DocumentChanged -= OnDocumentChanged;
                    printingSystem.PrintControl = null;
                }
                printingSystem = value;
                if (printingSystem != null)
                {
                    printingSystem.DocumentChanged += OnDocumentChanged;
                    printingSystem.PrintControl = this;
                }
                selectedPageIndex = 0;
                OnDocumentChanged(this, EventArgs.Empty);
            }
        }

        public int PageCount
        {
            get { return printingSystem == null ? 0 : printingSystem.Pages.Count; }
        }

        public int SelectedPageIndex
        {
            get { return selectedPageIndex; }
            set
            {
                selectedPageIndex = Math.Max(0, Math.Min(value, PageCount - 1));
                var bounds = PageBounds(selectedPageIndex);
                AutoScrollPosition = new Point(0, bounds.Y - Gap);
                Changed();
            }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.1f, Math.Min(5f, value));
                UpdateScrollSize();
                SelectedPageIndex = selectedPageIndex;
            }
        }

        /// <summary>Carries out a preview command: through the printing system where it has pages to export or print.</summary>
        public void ExecCommand(PrintingSystemCommand command)
        {
            if (printingSystem != null)
                printingSystem.ExecCommand(command);
            else
                ApplyCommand(command);
        }

        internal void ApplyCommand(PrintingSystemCommand command)
        {
            switch (command)
            {
                case PrintingSystemCommand.ShowFirstPage: SelectedPageIndex = 0; break;
                case PrintingSystemCommand.ShowPrevPage: SelectedPageIndex = selectedPageIndex - 1; break;
                case PrintingSystemCommand.ShowNextPage: SelectedPageIndex = selectedPageIndex + 1; break;
                case PrintingSystemCommand.ShowLastPage: SelectedPageIndex = PageCount - 1; break;
                case PrintingSystemCommand.ZoomIn: Zoom = zoom * 1.25f; break;
                case PrintingSystemCommand.ZoomOut: Zoom = zoom / 1.25f; break;
                case PrintingSystemCommand.ViewWholePage: Zoom = FitZoom(true); break;
                case PrintingSystemCommand.ZoomToPageWidth: Zoom = FitZoom(false); break;
                case PrintingSystemCommand.MultiplePages:
                case PrintingSystemCommand.PageLayoutFacing: columns = 2; Zoom = zoom; break;
                case PrintingSystemCommand.PageLayoutContinuous: columns = 1; Zoom = zoom; break;
                case PrintingSystemCommand.ClosePreview: PrintingSystem = null; break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (var i = 0; i < PageCount; i++)
            {
                var bounds = PageBounds(i);
                bounds.Offset(AutoScrollPosition);
                if (!bounds.IntersectsWith(e.ClipRectangle))
                    continue;
                using (var image = printingSystem.Pages[i].Render(printingSystem.Watermark))
                {
                    e.Graphics.DrawImage(image, bounds);
                }
                e.Graphics.DrawRectangle(i == selectedPageIndex ? Pens.Orange : Pens.Black, bounds);
            }
        }

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(OnDocumentChanged), sender, e);
                return;
            }
            selectedPageIndex = Math.Max(0, Math.Min(selectedPageIndex, PageCount - 1));
            UpdateScrollSize();
            Invalidate();
            Changed();
        }

        private Size PageSize()
        {
            var size = PageCount > 0 ? printingSystem.Pages[0].Size : new Size(827, 1169);
            return new Size((int)(size.Width * zoom), (int)(size.Height * zoom));
        }

        private Rectangle PageBounds(int index)
        {
            var size = PageSize();
            return new Rectangle(Gap + index % columns * (size.Width + Gap), Gap + index / columns * (size.Height + Gap), size.Width, size.Height);
        }

        private float FitZoom(bool wholePage)
        {
            var size = PageCount > 0 ? printingSystem.Pages[0].Size : new Size(827, 1169);
            var byWidth = (ClientSize.Width - 2f * Gap) / (columns * size.Width);
            return wholePage ? Math.Min(byWidth, (ClientSize.Height - 2f * Gap) / size.Height) : byWidth;
        }

        private void UpdateScrollSize()
        {
            var last = PageBounds(Math.Max(0, PageCount - 1));
            AutoScrollMinSize = new Size(Gap + columns * (last.Width + Gap), last.Bottom + Gap);
            Invalidate();
        }

        private void Changed()
        {
            var handler = StateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
