// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        /// <summary>Adds one item per member of the enum, captioned with the member's name.</summary>
        public void AddEnum(Type enumType)
        {
            foreach (var value in Enum.GetValues(enumType))
                Add(new ImageComboBoxItem(Enum.GetName(enumType, value), value));
        }

        protected override object Unwrap(object item)
        {
            return item;
        }
    }
}
