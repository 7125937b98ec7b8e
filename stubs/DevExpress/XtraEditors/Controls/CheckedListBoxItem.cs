// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A list item with a value, a caption and a check state.</summary>
    public class CheckedListBoxItem : ListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem(object value)
            : this(value, null)
        {
        }

        public CheckedListBoxItem(object value, string description)
            : base(value)
        {
            Description = description;
        }

        public string Description { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                if (Owner != null)
                    Owner.OnChanged();
            }
        }

        internal CheckedListBoxItemCollection Owner { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? base.ToString() : Description;
        }
    }
}
