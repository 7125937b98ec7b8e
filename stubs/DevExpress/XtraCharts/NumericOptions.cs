// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Globalization;

namespace DevExpress.XtraCharts
{
    public class NumericOptions
    {
        public NumericOptions()
        {
            Format = NumericFormat.General;
            Precision = 2;
        }

        public NumericFormat Format { get; set; }

        public int Precision { get; set; }

        public string GetText(double value)
        {
            switch (Format)
            {
                case NumericFormat.Number: return value.ToString("N" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Percent: return value.ToString("P" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Currency: return value.ToString("C" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Scientific: return value.ToString("E" + Precision, CultureInfo.CurrentCulture);
                case NumericFormat.FixedPoint: return value.ToString("F" + Precision, CultureInfo.CurrentCulture);
            }
            return value.ToString("G5", CultureInfo.CurrentCulture);
        }
    }
}
