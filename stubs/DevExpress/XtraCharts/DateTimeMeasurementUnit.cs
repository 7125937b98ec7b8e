// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public enum DateTimeMeasurementUnit
    {
        Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year
    }
}
