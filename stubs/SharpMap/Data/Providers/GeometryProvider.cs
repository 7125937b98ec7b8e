// Stand-in for SharpMap (not served), a plain renderer: bare geometries held in memory, each a feature without attributes.
using System.Collections.Generic;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
    public class GeometryProvider : GeometryFeatureProvider
    {
        public GeometryProvider(IEnumerable<Geometry> geometries)
            : base(new FeatureDataTable())
        {
            foreach (Geometry geometry in geometries)
            {
                FeatureDataRow row = Features.NewRow();
                row.Geometry = geometry;
                Features.Rows.Add(row);
            }
        }
    }
}
