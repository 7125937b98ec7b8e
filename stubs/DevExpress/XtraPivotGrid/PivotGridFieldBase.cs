// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A field of a pivot table: a property of the rows (FieldName) laid out as row or column headers or summed as data.</summary>
    public class PivotGridFieldBase : Component
    {
        private string caption;

        public PivotGridFieldBase()
        {
            ValueFormat = new FormatInfo();
            Area = PivotArea.FilterArea;
        }

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? FieldName : caption; }
            set { caption = value; }
        }

        public PivotArea Area { get; set; }

        public int AreaIndex { get; set; }

        public PivotSummaryType SummaryType { get; set; }

        /// <summary>Format of the field's values: "{0:...}" composite or a plain format string.</summary>
        public FormatInfo ValueFormat { get; private set; }

        internal string GetDisplayText(object value)
        {
            return DevExpress.XtraReports.UI.XRBinding.Format(value, ValueFormat.FormatString);
        }
    }
}
