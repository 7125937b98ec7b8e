// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System;

namespace DevExpress.XtraCharts
{
    public class DateTimeOptions
    {
        public DateTimeOptions()
        {
            Format = DateTimeFormat.ShortDate;
            FormatString = string.Empty;
        }

        public DateTimeFormat Format { get; set; }

        public string FormatString { get; set; }

        public string GetText(DateTime value)
        {
            switch (Format)
            {
                case DateTimeFormat.Custom: return string.IsNullOrEmpty(FormatString) ? value.ToString() : value.ToString(FormatString);
                case DateTimeFormat.LongDate: return value.ToLongDateString();
                case DateTimeFormat.ShortTime: return value.ToShortTimeString();
                case DateTimeFormat.LongTime: return value.ToLongTimeString();
                case DateTimeFormat.MonthAndDay: return value.ToString("M");
                case DateTimeFormat.MonthAndYear: return value.ToString("Y");
                case DateTimeFormat.QuarterAndYear: return "Q" + ((value.Month + 2) / 3) + " " + value.Year;
                case DateTimeFormat.General: return value.ToString();
            }
            return value.ToShortDateString();
        }
    }
}
