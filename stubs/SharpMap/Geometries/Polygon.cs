// Stand-in for SharpMap (not served), a plain renderer: a polygon: an outer ring and further rings (holes, or the
// other islands of a shapefile record), each a list of points that closes itself; filled even-odd with the
// style's Fill and outlined with its Outline.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace SharpMap.Geometries
{
    public class Polygon : Geometry
    {
        public Polygon(IList<Point> exteriorRing)
            : this(exteriorRing, new List<IList<Point>>())
        {
        }

        public Polygon(IList<Point> exteriorRing, IList<IList<Point>> interiorRings)
        {
            ExteriorRing = exteriorRing;
            InteriorRings = interiorRings;
        }

        public IList<Point> ExteriorRing { get; private set; }
        public IList<IList<Point>> InteriorRings { get; private set; }

        public override BoundingBox GetBoundingBox()
        {
            List<Point> points = ExteriorRing.Concat(InteriorRings.SelectMany(r => r)).ToList();
            return new BoundingBox(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
        }

        internal override void Render(Graphics graphics, Map map, Styles.VectorStyle style)
        {
            using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
            {
                foreach (IList<Point> ring in new[] { ExteriorRing }.Concat(InteriorRings))
                {
                    if (ring.Count > 2)
                    {
                        path.AddPolygon(ring.Select(map.WorldToImage).ToArray());
                    }
                }
                if (style.Fill != null)
                {
                    graphics.FillPath(style.Fill, path);
                }
                if (style.EnableOutline && style.Outline != null)
                {
                    graphics.DrawPath(style.Outline, path);
                }
            }
        }
    }
}
