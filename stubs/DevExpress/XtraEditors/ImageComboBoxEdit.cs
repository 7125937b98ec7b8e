// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box of captioned items; EditValue is the selected item's value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        protected override RepositoryItemComboBox CreateProperties()
        {
            return new RepositoryItemImageComboBox();
        }

        protected override int FindItem(object value)
        {
            for (var i = 0; i < Items.Count; i++)
                if (Equals(ItemValue(Items[i]), value))
                    return i;
            return -1;
        }

        protected override object ItemValue(object item)
        {
            var imageItem = item as ImageComboBoxItem;
            return imageItem != null ? imageItem.Value : item;
        }
    }
}
