// Stand-in for SharpMap (not served), a plain renderer: a point in world units (x = longitude, y = latitude), drawn as
// the style's symbol or a filled dot.
using System;
using System.Drawing;

namespace SharpMap.Geometries
{
    public class Point : Geometry
    {
        public Point()
        {
        }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Point(decimal x, decimal y)
            : this((double)x, (double)y)
        {
        }

        public double X { get; set; }
        public double Y { get; set; }

        public override BoundingBox GetBoundingBox()
        {
            return new BoundingBox(X, Y, X, Y);
        }

        internal override void Render(Graphics graphics, Map map, Styles.VectorStyle style)
        {
            PointF p = map.WorldToImage(this);
            if (style.Symbol != null)
            {
                graphics.DrawImage(style.Symbol, p.X - style.Symbol.Width / 2f, p.Y - style.Symbol.Height / 2f);
                return;
            }
            float size = style.PointSize;
            graphics.FillEllipse(style.PointColor, p.X - size / 2, p.Y - size / 2, size, size);
            if (style.EnableOutline && style.Outline != null)
            {
                graphics.DrawEllipse(style.Outline, p.X - size / 2, p.Y - size / 2, size, size);
            }
        }
    }
}
