// Stand-in for SharpMap (not served), a plain renderer: a polygon: an outer ring and holes, each a list of points
// (the ring closes itself), filled with the style's Fill and outlined with its Outline.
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
            return new BoundingBox(ExteriorRing.Min(p => p.X), ExteriorRing.Min(p => p.Y),
                ExteriorRing.Max(p => p.X), ExteriorRing.Max(p => p.Y));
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
