using System;
using System.Linq;
using BriveZo.Business.Utilities;

namespace BriveZo.Business.Domain
{
    /// <summary>Formatting of sizes and durations, and IP address conversions</summary>
    public static class Utilities
    {
        private static readonly char[] InvalidPathChars =
            new[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }.Concat(Enumerable.Range(0, 32).Select(c => (char)c)).ToArray();

        private static readonly string[] ByteUnits = { "o", "Ko", "Mo", "Go", "To" };

        /// <summary>A size in bytes, with two decimals, in the largest unit below it</summary>
        public static string FormatBytes(decimal bytes)
        {
            return FtpDownload.FormatBytes(Convert.ToInt64(bytes));
        }

        /// <summary>A size in bytes, rounded to a whole number of the largest unit below it</summary>
        public static string FormatBytesInteger(decimal bytes)
        {
            double value = (double)bytes;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < ByteUnits.Length - 1)
            {
                value /= 1024;
                unit++;
            }

            return string.Format("{0:0} {1}", value, ByteUnits[unit]);
        }

        /// <summary>A duration in whole minutes and seconds</summary>
        public static string FormatTimeSpanMinute(TimeSpan timeSpan)
        {
            return string.Format("{0}:{1:00} min", (long)timeSpan.TotalMinutes, timeSpan.Seconds);
        }

        /// <summary>The number of a dotted IPv4 address</summary>
        public static long GetNumericIP(string standardIP)
        {
            return Country.GetNumericIp(standardIP);
        }

        /// <summary>The dotted IPv4 address of a number</summary>
        public static string GetStandardIP(long numericIP)
        {
            return string.Format("{0}.{1}.{2}.{3}", (numericIP >> 24) & 255, (numericIP >> 16) & 255, (numericIP >> 8) & 255, numericIP & 255);
        }

        /// <summary>The report period whose description (or name) is the label</summary>
        public static ReportPeriod GetReportPeriodEnumFromLabel(string label)
        {
            foreach (ReportPeriod period in Enum.GetValues(typeof(ReportPeriod)))
            {
                var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(
                    typeof(ReportPeriod).GetField(period.ToString()), typeof(System.ComponentModel.DescriptionAttribute));
                if (description != null && description.Description == label)
                {
                    return period;
                }
            }

            return (ReportPeriod)Enum.Parse(typeof(ReportPeriod), label, true);
        }

        /// <summary>The text with each character a Windows path can't hold replaced by <paramref name="replacement"/></summary>
        public static string ReplaceInvalidPathChars(string path, char replacement)
        {
            return new string(path.Select(c => InvalidPathChars.Contains(c) ? replacement : c).ToArray());
        }
    }
}
