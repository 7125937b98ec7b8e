// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Binds a control's property (Text, Image) to a data member, shown through FormatString
    /// ("{0:#,##0} #" composite or a plain format string).</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, string.Empty)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; set; }

        /// <summary>Null: the rows of the report being printed.</summary>
        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public string FormatString { get; set; }

        internal object GetValue(DataContext context)
        {
            object value;
            if (DataSource != null && DataContext.TryGet(DataSource, DataMember, out value))
                return value;
            return context == null ? null : context.Resolve(DataMember);
        }

        internal static string Format(object value, string format)
        {
            if (value == null)
                return string.Empty;
            if (string.IsNullOrEmpty(format))
                return value.ToString();
            if (format.IndexOf('{') >= 0)
                return string.Format(format, value);
            var formattable = value as System.IFormattable;
            return formattable != null ? formattable.ToString(format, null) : value.ToString();
        }
    }
}
