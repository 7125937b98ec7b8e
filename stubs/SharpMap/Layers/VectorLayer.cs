// Stand-in for SharpMap (not served), a plain renderer: a layer drawing its data source's geometries, each feature in the
// style its Theme chooses (or the layer's Style where there is no theme).
using System.Drawing;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public class VectorLayer : Layer
    {
        public VectorLayer(string layerName)
            : this(layerName, null)
        {
        }

        public VectorLayer(string layerName, IProvider dataSource)
        {
            LayerName = layerName;
            DataSource = dataSource;
            Style = new VectorStyle();
        }

        public IProvider DataSource { get; set; }
        public VectorStyle Style { get; set; }
        public ITheme Theme { get; set; }

        public override BoundingBox Envelope
        {
            get { return DataSource == null ? null : DataSource.GetExtents(); }
        }

        public override void Render(Graphics graphics, Map map)
        {
            if (DataSource == null)
            {
                return;
            }
            foreach (FeatureDataRow row in DataSource.GetFeatures())
            {
                VectorStyle style = Theme == null ? Style : Theme.GetStyle(row);
                if (row.Geometry != null && style != null)
                {
                    row.Geometry.Render(graphics, map, style);
                }
            }
        }
    }
}
