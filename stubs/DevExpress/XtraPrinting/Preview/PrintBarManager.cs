// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The bars of a print preview: its preview items carry out their commands on PrintControl, are
    /// enabled while it shows pages, and its zoom box and status items follow the control.</summary>
    public class PrintBarManager : BarManager, ISupportInitialize
    {
        private readonly HashSet<BarItem> hooked = new HashSet<BarItem>();
        private PrintControl printControl;

        public PreviewBar PreviewBar { get; set; }

        public ImageCollectionStreamer ImageStream { get; set; }

        public PrintControl PrintControl
        {
            get { return printControl; }
            set
            {
                if (printControl != null)
                    printControl.StateChanged -= OnStateChanged;
                printControl = value;
                if (printControl != null)
                    printControl.StateChanged += OnStateChanged;
                HookItems();
            }
        }

        public new void EndInit()
        {
            base.EndInit();
            HookItems();
        }

        private void HookItems()
        {
            foreach (BarItem item in Items)
            {
                if (!hooked.Add(item))
                    continue;
                if (item is PrintPreviewBarItem || item is PrintPreviewBarCheckItem)
                    item.ItemClick += OnItemClick;
                var zoom = item as ZoomBarEditItem;
                if (zoom != null)
                    zoom.EditValueChanged += OnZoomChanged;
            }
            OnStateChanged(this, EventArgs.Empty);
        }

        private void OnItemClick(object sender, ItemClickEventArgs e)
        {
            var button = e.Item as PrintPreviewBarItem;
            var check = e.Item as PrintPreviewBarCheckItem;
            if (printControl != null)
                printControl.ExecCommand(button != null ? button.Command : check.Command);
        }

        private void OnZoomChanged(object sender, EventArgs e)
        {
            double percent;
            var text = Convert.ToString(((ZoomBarEditItem)sender).EditValue, CultureInfo.InvariantCulture).Replace("%", string.Empty).Trim();
            if (printControl != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out percent) && percent > 0
                && Math.Abs(percent / 100 - printControl.Zoom) > 0.001)
                printControl.Zoom = (float)(percent / 100);
        }

        private void OnStateChanged(object sender, EventArgs e)
        {
            var pages = printControl == null ? 0 : printControl.PageCount;
            var zoomText = printControl == null ? "100%" : Math.Round(printControl.Zoom * 100) + "%";
            foreach (BarItem item in Items)
            {
                if (item is PrintPreviewBarItem || item is PrintPreviewBarCheckItem || item is ZoomBarEditItem)
                    item.Enabled = pages > 0;
                var zoom = item as ZoomBarEditItem;
                if (zoom != null)
                    zoom.EditValue = zoomText;
                var status = item as PrintPreviewStaticItem;
                if (status != null)
                    status.Caption = status.Type == "ZoomFactor" ? zoomText : string.Format("Page {0} of {1}", pages == 0 ? 0 : printControl.SelectedPageIndex + 1, pages);
            }
        }
    }
}
