// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A summed cell value before it is shown; handlers may replace it.</summary>
    public class PivotCellValueEventArgs : EventArgs
    {
        public PivotCellValueEventArgs(PivotGridFieldBase dataField, object value, int rowIndex, int columnIndex)
        {
            DataField = dataField;
            Value = value;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public PivotGridFieldBase DataField { get; private set; }

        public object Value { get; set; }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }
    }
}
