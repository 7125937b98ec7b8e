// Stand-in for SharpMap (not served), a plain renderer: one feature: its attributes (the row's columns) and its geometry.
using System.Data;
using SharpMap.Geometries;

namespace SharpMap.Data
{
    public class FeatureDataRow : DataRow
    {
        internal FeatureDataRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        public Geometry Geometry { get; set; }
    }
}
