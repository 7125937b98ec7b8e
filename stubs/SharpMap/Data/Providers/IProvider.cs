// Stand-in for SharpMap (not served), a plain renderer: where a layer's features come from.
using System.Collections.Generic;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
    public interface IProvider
    {
        /// <summary>The box holding every feature, or null when there is none.</summary>
        BoundingBox GetExtents();

        IEnumerable<FeatureDataRow> GetFeatures();
    }
}
