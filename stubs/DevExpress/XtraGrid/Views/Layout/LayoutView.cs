// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>A view of laid-out cards; the stand-in shows its rows as a table.</summary>
    public class LayoutView : ColumnView
    {
        /// <summary>The card that lays out each row; null keeps the default layout.</summary>
        public object TemplateCard { get; set; }
    }
}
