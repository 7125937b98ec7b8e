// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    /// <summary>A second value scale drawn on the right; series with SecondaryAxis set are drawn against it.</summary>
    public class SecondaryAxisY : Axis2D
    {
        public string Name { get; set; }
    }
}
