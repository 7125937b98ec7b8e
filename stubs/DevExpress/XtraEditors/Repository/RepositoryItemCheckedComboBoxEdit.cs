// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            SeparatorChar = ',';
        }

        public CheckedListBoxItemCollection Items { get; private set; }

        /// <summary>Separates the checked values in the editor's value.</summary>
        public char SeparatorChar { get; set; }
    }
}
