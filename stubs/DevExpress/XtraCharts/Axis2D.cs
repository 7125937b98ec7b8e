// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    /// <summary>An axis of an XY diagram: its range, label formats, date-time grid and constant lines.</summary>
    public class Axis2D
    {
        public Axis2D()
        {
            Visible = true;
            ConstantLines = new List<ConstantLine>();
            Range = new AxisRange();
            Label = new AxisLabel();
            NumericOptions = new NumericOptions();
            DateTimeOptions = new DateTimeOptions();
            DateTimeScaleMode = DateTimeScaleMode.AutomaticAverage;
            DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;
            DateTimeGridAlignment = DateTimeMeasurementUnit.Day;
        }

        public bool Visible { get; set; }

        public List<ConstantLine> ConstantLines { get; private set; }

        public AxisRange Range { get; private set; }

        public AxisLabel Label { get; private set; }

        public NumericOptions NumericOptions { get; private set; }

        public DateTimeOptions DateTimeOptions { get; private set; }

        public DateTimeScaleMode DateTimeScaleMode { get; set; }

        public DateTimeMeasurementUnit DateTimeMeasureUnit { get; set; }

        /// <summary>The step of the grid lines of a date-time axis (in Manual scale mode).</summary>
        public DateTimeMeasurementUnit DateTimeGridAlignment { get; set; }
    }
}
