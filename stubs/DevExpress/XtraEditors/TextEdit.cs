// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text box whose EditValue is the value it shows (its Text unless a value was set).</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private readonly EditorErrorText errorText;
        private object editValue;
        private bool settingText;

        public TextEdit()
        {
            errorText = new EditorErrorText(this);
            properties = CreateProperties();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        public string ErrorText
        {
            get { return errorText.Text; }
            set { errorText.Text = value; }
        }

        /// <summary>The bar manager giving context menus; recorded only.</summary>
        public object MenuManager { get; set; }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual void OnPropertiesChanged()
        {
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            PasswordChar = properties.PasswordChar;
            ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyTo(this);
        }

        /// <summary>Stores the value, shows it and raises EditValueChanged if it changed.</summary>
        protected void SetEditValue(object value)
        {
            if (Equals(editValue, value))
                return;
            editValue = value;
            settingText = true;
            try
            {
                Text = GetDisplayText(value);
            }
            finally
            {
                settingText = false;
            }
            OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual string GetDisplayText(object value)
        {
            return properties.DisplayFormat.GetDisplayText(value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!settingText && !Equals(editValue, Text) && !(editValue == null && Text.Length == 0))
            {
                editValue = Text;
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            var handler = EditValueChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
