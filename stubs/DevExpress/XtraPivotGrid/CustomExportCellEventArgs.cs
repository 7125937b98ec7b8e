// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A data cell about to be drawn; handlers may change its brick's colours.</summary>
    public class CustomExportCellEventArgs : EventArgs
    {
        public CustomExportCellEventArgs(PivotGridFieldBase dataField, object value, int rowIndex, int columnIndex, TextBrick brick)
        {
            DataField = dataField;
            Value = value;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            Brick = brick;
            Appearance = new AppearanceObject();
        }

        public PivotGridFieldBase DataField { get; private set; }

        public object Value { get; private set; }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }

        public TextBrick Brick { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }
}
