// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public class AxisLabel
    {
        public int Angle { get; set; }

        /// <summary>Draws every other label one line lower.</summary>
        public bool Staggered { get; set; }
    }
}
