// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItems();
            AutoComplete = true;
            DropDownRows = 7;
        }

        public ComboBoxItemCollection Items { get; private set; }

        public bool AutoComplete { get; set; }

        public int DropDownRows { get; set; }

        protected virtual ComboBoxItemCollection CreateItems()
        {
            return new ComboBoxItemCollection();
        }
    }
}
