// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.Utils
{
    /// <summary>A format string and the kind of value it formats.</summary>
    public class FormatInfo
    {
        private string formatString;
        private FormatType formatType;

        public FormatInfo()
        {
            FormatString = string.Empty;
        }

        internal event EventHandler Changed;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; OnChanged(); }
        }

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            var formattable = value as IFormattable;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || formattable == null)
                return value.ToString();
            return FormatString.IndexOf('{') >= 0 ? string.Format(FormatString, value) : formattable.ToString(FormatString, null);
        }
    }
}
