// Stand-in for SharpMap (not served), a plain renderer: a control showing its Map, drawn to the control's size. Pan
// drags the view, ZoomIn halves the view's width around a click, ZoomWindow zooms to a dragged box, and the
// wheel zooms by WheelZoomMagnitude tenths a notch. MouseMove reports the world position under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Forms
{
    public class MapBox : Control
    {
        public delegate void MapMouseMoveEventHandler(object sender, MapMouseMoveEventArgs e);

        private Map _map;
        private Image _image;
        private bool _dirty = true;
        private System.Drawing.Point? _dragStart;
        private System.Drawing.Point _dragNow;

        public MapBox()
        {
            DoubleBuffered = true;
            WheelZoomMagnitude = 2;
            FineZoomFactor = 10;
            SelectionBackColor = Color.FromArgb(80, 210, 244, 244);
            SelectionForeColor = Color.FromArgb(244, 244, 244);
            // An empty map until one is set: its callers read the view (Center, Zoom) of a map box never rendered.
            _map = new Map();
        }

        public new event MapMouseMoveEventHandler MouseMove;

        public Map Map
        {
            get { return _map; }
            set
            {
                _map = value;
                Refresh();
            }
        }

        public MapBoxTools ActiveTool { get; set; }
        public double FineZoomFactor { get; set; }
        public int QueryLayerIndex { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public double WheelZoomMagnitude { get; set; }

        /// <summary>The map as last drawn.</summary>
        public Image Image
        {
            get
            {
                Render();
                return _image;
            }
        }

        public override void Refresh()
        {
            _dirty = true;
            base.Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            _dirty = true;
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render();
            if (_image == null)
            {
                return;
            }
            System.Drawing.Point offset = _dragStart.HasValue && ActiveTool == MapBoxTools.Pan
                ? new System.Drawing.Point(_dragNow.X - _dragStart.Value.X, _dragNow.Y - _dragStart.Value.Y)
                : System.Drawing.Point.Empty;
            e.Graphics.DrawImageUnscaled(_image, offset);
            if (_dragStart.HasValue && ActiveTool == MapBoxTools.ZoomWindow)
            {
                Rectangle box = Box(_dragStart.Value, _dragNow);
                using (Brush fill = new SolidBrush(SelectionBackColor))
                using (Pen border = new Pen(SelectionForeColor))
                {
                    e.Graphics.FillRectangle(fill, box);
                    e.Graphics.DrawRectangle(border, box);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && _map != null)
            {
                _dragStart = _dragNow = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_map == null)
            {
                return;
            }
            MapMouseMoveEventHandler handler = MouseMove;
            if (handler != null)
            {
                handler(this, new MapMouseMoveEventArgs(_map.ImageToWorld(e.Location)));
            }
            if (_dragStart.HasValue)
            {
                _dragNow = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragStart.HasValue || _map == null)
            {
                return;
            }
            System.Drawing.Point start = _dragStart.Value;
            _dragStart = null;
            Rectangle box = Box(start, e.Location);
            switch (ActiveTool)
            {
                case MapBoxTools.Pan:
                    _map.Center = new Point(_map.Center.X - (e.X - start.X) * _map.PixelWidth, _map.Center.Y + (e.Y - start.Y) * _map.PixelWidth);
                    break;
                case MapBoxTools.ZoomIn:
                    _map.Center = _map.ImageToWorld(e.Location);
                    _map.Zoom = _map.Zoom / 2;
                    break;
                case MapBoxTools.ZoomWindow:
                    if (box.Width > 2 && box.Height > 2)
                    {
                        double fit = Math.Max((double)box.Width / _map.Size.Width, (double)box.Height / _map.Size.Height);
                        _map.Center = _map.ImageToWorld(new PointF(box.X + box.Width / 2f, box.Y + box.Height / 2f));
                        _map.Zoom = _map.Zoom * fit;
                    }
                    break;
            }
            Refresh();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_map == null || e.Delta == 0)
            {
                return;
            }
            double factor = Math.Pow(1 + WheelZoomMagnitude / 10, e.Delta / 120.0);
            _map.Zoom = _map.Zoom / factor;
            Refresh();
        }

        private void Render()
        {
            if (!_dirty || _map == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return;
            }
            _map.Size = ClientSize;
            Image previous = _image;
            _image = _map.GetMap();
            _dirty = false;
            if (previous != null)
            {
                previous.Dispose();
            }
        }

        private static Rectangle Box(System.Drawing.Point a, System.Drawing.Point b)
        {
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }
    }
}
