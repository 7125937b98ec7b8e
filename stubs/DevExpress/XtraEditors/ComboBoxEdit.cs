// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A combo box whose Properties.Items are its drop-down items. EditValue is the selected item (or
    /// the typed text); setting it selects the equal item. TextEditStyle other than Standard makes it a
    /// drop-down list.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;
        private readonly EditorErrorText errorText;
        private object editValue;
        private bool settingValue;

        public ComboBoxEdit()
        {
            errorText = new EditorErrorText(this);
            properties = CreateProperties();
            properties.OwnerEdit = this;
            properties.Items.MoveTo(Items);
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                ShowValue(value);
                SetEditValue(value);
            }
        }

        public string ErrorText
        {
            get { return errorText.Text; }
            set { errorText.Text = value; }
        }

        /// <summary>The bar manager giving context menus; recorded only.</summary>
        public object MenuManager { get; set; }

        protected virtual RepositoryItemComboBox CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected virtual int FindItem(object value)
        {
            return value == null ? -1 : Items.IndexOf(value);
        }

        /// <summary>The value an item stands for.</summary>
        protected virtual object ItemValue(object item)
        {
            return item;
        }

        protected virtual void OnPropertiesChanged()
        {
            var style = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (DropDownStyle != style)
            {
                DropDownStyle = style;
                ShowValue(editValue);
            }
            MaxDropDownItems = Math.Max(1, properties.DropDownRows);
            properties.Appearance.ApplyTo(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!settingValue && SelectedIndex >= 0)
                SetEditValue(ItemValue(SelectedItem));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!settingValue && SelectedIndex < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
                SetEditValue(Text);
        }

        /// <summary>Selects the item standing for the value, or shows the value as text where text is allowed.</summary>
        private void ShowValue(object value)
        {
            settingValue = true;
            try
            {
                var index = FindItem(value);
                if (index >= 0 || SelectedIndex >= 0)
                    SelectedIndex = index;
                if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
                    Text = Convert.ToString(value);
            }
            finally
            {
                settingValue = false;
            }
        }

        private void SetEditValue(object value)
        {
            if (Equals(editValue, value))
                return;
            editValue = value;
            var handler = EditValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
