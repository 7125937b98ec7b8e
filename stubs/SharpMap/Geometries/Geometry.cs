// Stand-in for SharpMap (not served), a plain renderer: the base of the shapes a layer draws.
using System.Drawing;

namespace SharpMap.Geometries
{
    public abstract class Geometry
    {
        /// <summary>The smallest box holding the shape, in world units.</summary>
        public abstract BoundingBox GetBoundingBox();

        internal abstract void Render(Graphics graphics, Map map, Styles.VectorStyle style);
    }
}
