// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A progress bar whose EditValue is its position.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl()
        {
            properties = new RepositoryItemProgressBar();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate
            {
                Minimum = properties.Minimum;
                Maximum = properties.Maximum;
            };
        }

        public RepositoryItemProgressBar Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToInt32(value ?? 0))); }
        }
    }
}
