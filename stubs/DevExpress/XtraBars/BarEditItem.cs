// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// An editor on a bar. Edit picks the editor: a date picker (empty when unchecked) for a date
    /// edit, a drop-down list of Edit.Items for a combo box, a text box otherwise. EditValue is the
    /// value the user picked.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private bool updating;

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                Update();
                EventHandler handler = EditValueChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        protected internal override void OnClick(BarItemLink link)
        {
        }

        internal override ToolStripItem CreateToolStripItem(bool onBar)
        {
            Control editor;
            if (Edit is RepositoryItemDateEdit)
            {
                var picker = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short };
                picker.ValueChanged += delegate { FromEditor(picker.Checked ? (object)picker.Value.Date : null); };
                editor = picker;
            }
            else if (Edit is RepositoryItemComboBox)
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.DropDown += delegate { FillCombo(combo); };
                combo.SelectionChangeCommitted += delegate { FromEditor(combo.SelectedItem); };
                editor = combo;
            }
            else
            {
                var text = new TextBox();
                text.TextChanged += delegate { FromEditor(text.Text); };
                editor = text;
            }
            return new ToolStripControlHost(editor);
        }

        internal override void UpdateToolStripItem(BarItemLink link)
        {
            base.UpdateToolStripItem(link);
            var host = (ToolStripControlHost)link.ToolStripItem;
            host.ToolTipText = Caption;
            updating = true;
            try
            {
                var picker = host.Control as DateTimePicker;
                var combo = host.Control as ComboBox;
                if (picker != null)
                {
                    picker.Checked = editValue is DateTime;
                    if (editValue is DateTime)
                        picker.Value = (DateTime)editValue;
                }
                else if (combo != null)
                {
                    FillCombo(combo);
                    combo.SelectedItem = editValue;
                }
                else
                {
                    host.Control.Text = editValue == null ? string.Empty : editValue.ToString();
                }
            }
            finally
            {
                updating = false;
            }
        }

        private void FillCombo(ComboBox combo)
        {
            var items = (RepositoryItemComboBox)Edit;
            combo.Items.Clear();
            foreach (object item in items.Items)
                combo.Items.Add(item);
            if (editValue != null && !combo.Items.Contains(editValue))
                combo.Items.Add(editValue);
            combo.SelectedItem = editValue;
        }

        private void FromEditor(object value)
        {
            if (!updating)
                EditValue = value;
        }
    }
}
