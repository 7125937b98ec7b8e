// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box captioned by Properties.Caption; EditValue is Checked.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            AutoSize = false;
            properties = new RepositoryItemCheckEdit();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate
            {
                Text = properties.Caption;
                AutoCheck = !properties.ReadOnly;
                properties.Appearance.ApplyTo(this);
            };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && Convert.ToBoolean(value); }
        }

        /// <summary>The bar manager giving context menus; recorded only.</summary>
        public object MenuManager { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            var handler = EditValueChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
