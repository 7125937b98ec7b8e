// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItem : ListBoxItem
    {
        public ComboBoxItem(object value)
            : base(value)
        {
        }
    }
}
