/*
 * Formats any argument as a byte size by converting it to decimal and passing it to
 * Utilities.FormatBytes; the format string is ignored.
 */
using System;

namespace BriveZo.Business.Domain
{
    public class BandwidthFormatter : ICustomFormatter, IFormatProvider
    {
        public BandwidthFormatter()
        {
        }

        public object GetFormat(Type formatType)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            try
            {
                return Utilities.FormatBytes(Convert.ToDecimal(arg));
            }
            catch (Exception)
            {
                // Values that Convert.ToDecimal rejects fall back to their own text.
                return arg.ToString();
            }
        }

    }
}
