// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
namespace DevExpress.XtraCharts
{
    public enum DateTimeFormat
    {
        General, ShortDate, LongDate, ShortTime, LongTime, MonthAndDay, MonthAndYear, QuarterAndYear, Custom
    }
}
