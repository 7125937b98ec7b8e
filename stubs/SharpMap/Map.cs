// Stand-in for SharpMap (not served), a plain renderer: the map: layers drawn in order onto a Bitmap of Size pixels. The
// view is Center (world units) and Zoom (the view's width in world units); a pixel is square.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using SharpMap.Geometries;
using SharpMap.Layers;
using Point = SharpMap.Geometries.Point;

namespace SharpMap
{
    public class Map
    {
        public delegate void MapViewChangedHandler();

        private Point _center = new Point(0d, 0d);
        private double _zoom = 360;

        public Map()
            : this(new Size(640, 480))
        {
        }

        public Map(Size size)
        {
            Size = size;
            BackColor = Color.Transparent;
            Layers = new Collection<Layer>();
        }

        public event MapViewChangedHandler MapViewOnChange;

        public Collection<Layer> Layers { get; private set; }
        public Size Size { get; set; }
        public Color BackColor { get; set; }

        public Point Center
        {
            get { return _center; }
            set
            {
                _center = value;
                OnViewChange();
            }
        }

        public double Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                OnViewChange();
            }
        }

        /// <summary>World units per pixel.</summary>
        public double PixelWidth
        {
            get { return Zoom / Math.Max(1, Size.Width); }
        }

        /// <summary>Centers the view on all layers' features and zooms so they all fit.</summary>
        public void ZoomToExtents()
        {
            BoundingBox extents = null;
            foreach (Layer layer in Layers)
            {
                BoundingBox envelope = layer.Envelope;
                extents = envelope == null ? extents : envelope.Join(extents);
            }
            if (extents == null)
            {
                return;
            }
            double zoom = extents.Width;
            if (Size.Width > 0 && Size.Height > 0 && extents.Height * Size.Width / Size.Height > zoom)
            {
                zoom = extents.Height * Size.Width / Size.Height;
            }
            _center = extents.GetCentroid();
            Zoom = zoom > 0 ? zoom : 1;
        }

        public PointF WorldToImage(Point point)
        {
            return new PointF(
                (float)((point.X - Center.X) / PixelWidth + Size.Width / 2.0),
                (float)(Size.Height / 2.0 - (point.Y - Center.Y) / PixelWidth));
        }

        public Point ImageToWorld(PointF point)
        {
            return new Point(
                Center.X + (point.X - Size.Width / 2.0) * PixelWidth,
                Center.Y - (point.Y - Size.Height / 2.0) * PixelWidth);
        }

        /// <summary>Draws the enabled layers, first to last, over BackColor.</summary>
        public Image GetMap()
        {
            Bitmap image = new Bitmap(Math.Max(1, Size.Width), Math.Max(1, Size.Height));
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(BackColor);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                foreach (Layer layer in Layers)
                {
                    if (layer.Enabled)
                    {
                        layer.Render(graphics, this);
                    }
                }
            }
            return image;
        }

        private void OnViewChange()
        {
            MapViewChangedHandler handler = MapViewOnChange;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
