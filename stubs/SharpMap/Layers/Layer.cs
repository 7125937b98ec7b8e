// Stand-in for SharpMap (not served), a plain renderer: the base of a map's layers.
using System.Drawing;
using SharpMap.Geometries;

namespace SharpMap.Layers
{
    public abstract class Layer
    {
        protected Layer()
        {
            Enabled = true;
        }

        public string LayerName { get; set; }
        public bool Enabled { get; set; }

        /// <summary>The box holding the layer's features, or null when it has none.</summary>
        public abstract BoundingBox Envelope { get; }

        public abstract void Render(Graphics graphics, Map map);
    }
}
