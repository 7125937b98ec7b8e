// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A numeric up-down whose EditValue is its Value. Without MinValue/MaxValue it has no practical
    /// limits; the mask ("n2", "f0", "#,##0.00" ...) gives the decimal places and thousands separator.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private const decimal NoLimit = 1000000000000000000000m;
        private readonly RepositoryItemSpinEdit properties;
        private readonly EditorErrorText errorText;

        public SpinEdit()
        {
            errorText = new EditorErrorText(this);
            properties = new RepositoryItemSpinEdit();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
            OnPropertiesChanged();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemSpinEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToDecimal(value ?? 0m))); }
        }

        public string ErrorText
        {
            get { return errorText.Text; }
            set { errorText.Text = value; }
        }

        /// <summary>The bar manager giving context menus; recorded only.</summary>
        public object MenuManager { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            var handler = EditValueChanged;
            if (handler != null)
                handler(this, e);
        }

        private void OnPropertiesChanged()
        {
            var limited = properties.MinValue != 0m || properties.MaxValue != 0m;
            Minimum = limited ? properties.MinValue : -NoLimit;
            Maximum = limited ? properties.MaxValue : NoLimit;
            var mask = properties.Mask.EditMask ?? string.Empty;
            int places;
            if (mask.Length > 1 && "nNfFcCpP".IndexOf(mask[0]) >= 0 && int.TryParse(mask.Substring(1), out places))
                DecimalPlaces = Math.Min(places, 10);
            else
                DecimalPlaces = mask.Contains('.') ? mask.Length - mask.IndexOf('.') - 1 : 0;
            ThousandsSeparator = mask.StartsWith("n", StringComparison.OrdinalIgnoreCase) || mask.Contains(',');
            ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyTo(this);
        }
    }
}
