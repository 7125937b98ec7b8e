// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint()
        {
        }

        public SeriesPoint(object argument, double value)
        {
            Argument = argument;
            Value = value;
        }

        /// <summary>A DateTime, a number or a category name.</summary>
        public object Argument { get; set; }

        public double Value { get; set; }
    }
}
