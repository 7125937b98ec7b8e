// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    /// <summary>Fixed ends of an axis; null leaves the end to the data.</summary>
    public class AxisRange
    {
        public object MinValue { get; set; }

        public object MaxValue { get; set; }
    }
}
