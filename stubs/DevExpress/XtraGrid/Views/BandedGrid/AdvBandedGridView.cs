// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A table whose column headers stand under bands; the stand-in shows it as a plain table.</summary>
    public class AdvBandedGridView : GridView
    {
        public AdvBandedGridView()
        {
            Bands = new GridBandCollection();
        }

        public GridBandCollection Bands { get; private set; }
    }
}
