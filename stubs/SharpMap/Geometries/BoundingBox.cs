// Stand-in for SharpMap (not served), a plain renderer: a box in world units.
using System;

namespace SharpMap.Geometries
{
    public class BoundingBox
    {
        public BoundingBox(double minX, double minY, double maxX, double maxY)
        {
            Left = Math.Min(minX, maxX);
            Bottom = Math.Min(minY, maxY);
            Right = Math.Max(minX, maxX);
            Top = Math.Max(minY, maxY);
        }

        public double Left { get; private set; }
        public double Bottom { get; private set; }
        public double Right { get; private set; }
        public double Top { get; private set; }

        public double Width
        {
            get { return Right - Left; }
        }

        public double Height
        {
            get { return Top - Bottom; }
        }

        public Point GetCentroid()
        {
            return new Point((Left + Right) / 2, (Bottom + Top) / 2);
        }

        public BoundingBox Join(BoundingBox other)
        {
            if (other == null)
            {
                return this;
            }
            return new BoundingBox(Math.Min(Left, other.Left), Math.Min(Bottom, other.Bottom),
                Math.Max(Right, other.Right), Math.Max(Top, other.Top));
        }
    }
}
