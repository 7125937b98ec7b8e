// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public enum DateTimeScaleMode
    {
        Manual, AutomaticAverage, AutomaticIntegral
    }
}
