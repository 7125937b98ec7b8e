// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>A view of one card per row; the stand-in shows its rows as a table.</summary>
    public class CardView : ColumnView
    {
        public int FocusedCardTopFieldIndex { get; set; }
    }
}
