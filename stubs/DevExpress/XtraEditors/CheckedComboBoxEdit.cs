// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A drop-down list of check boxes. EditValue is the checked items' values joined by the separator
    /// and a space; setting it checks the items named; the text shows the checked items' captions.
    /// </summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        private CheckedListBox list;
        private bool syncing;

        public CheckedComboBoxEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Items.Changed += delegate
            {
                if (!syncing)
                    SetEditValue(JoinChecked(item => item.Value));
            };
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                var names = (Convert.ToString(value) ?? string.Empty).Split(Properties.SeparatorChar).Select(name => name.Trim()).ToList();
                syncing = true;
                try
                {
                    foreach (var item in Properties.Items)
                        item.CheckState = names.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                }
                finally
                {
                    syncing = false;
                }
                SetEditValue(JoinChecked(item => item.Value));
            }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override string GetDisplayText(object value)
        {
            return JoinChecked(item => item);
        }

        protected override Control GetPopupControl()
        {
            if (IsPopupOpen)
                return list;
            if (list == null)
                list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
            list.Items.Clear();
            foreach (var item in Properties.Items)
                list.Items.Add(item, item.CheckState);
            list.Size = new System.Drawing.Size(Width, Math.Min(Math.Max(Properties.Items.Count, 1) * list.ItemHeight + 6, 240));
            return list;
        }

        protected override object GetPopupValue()
        {
            syncing = true;
            try
            {
                for (var i = 0; i < list.Items.Count; i++)
                    ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            }
            finally
            {
                syncing = false;
            }
            return JoinChecked(item => item.Value);
        }

        private string JoinChecked(Func<CheckedListBoxItem, object> part)
        {
            return string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(item => item.CheckState == CheckState.Checked).Select(part));
        }
    }
}
