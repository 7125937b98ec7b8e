// Stand-in for SharpMap (not served), a plain renderer: features held in memory as a FeatureDataTable.
using System.Collections.Generic;
using System.Linq;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
    public class GeometryFeatureProvider : IProvider
    {
        public GeometryFeatureProvider(FeatureDataTable features)
        {
            Features = features;
        }

        public FeatureDataTable Features { get; private set; }

        public BoundingBox GetExtents()
        {
            BoundingBox extents = null;
            foreach (FeatureDataRow row in GetFeatures().Where(r => r.Geometry != null))
            {
                extents = row.Geometry.GetBoundingBox().Join(extents);
            }
            return extents;
        }

        public IEnumerable<FeatureDataRow> GetFeatures()
        {
            return Features.Rows.Cast<FeatureDataRow>();
        }
    }
}
