// Stand-in for SharpMap (not served), a plain renderer: a table of features (attribute columns plus a geometry per row).
using System;
using System.Data;

namespace SharpMap.Data
{
    public class FeatureDataTable : DataTable
    {
        public new FeatureDataRow NewRow()
        {
            return (FeatureDataRow)base.NewRow();
        }

        protected override Type GetRowType()
        {
            return typeof(FeatureDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FeatureDataRow(builder);
        }
    }
}
