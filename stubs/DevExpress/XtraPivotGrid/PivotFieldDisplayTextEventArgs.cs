// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System;

namespace DevExpress.XtraPivotGrid
{
    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        public PivotFieldDisplayTextEventArgs(PivotGridFieldBase field, object value, PivotGridValueType valueType, string displayText)
        {
            Field = field;
            Value = value;
            ValueType = valueType;
            DisplayText = displayText;
        }

        public PivotGridFieldBase Field { get; private set; }

        public object Value { get; private set; }

        public PivotGridValueType ValueType { get; private set; }

        public string DisplayText { get; set; }
    }
}
