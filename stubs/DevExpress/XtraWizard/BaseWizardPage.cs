// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>A page of a wizard. Leaving it runs PageValidating; going forward then runs PageCommit.</summary>
    public class BaseWizardPage : Panel
    {
        private bool allowBack = true;
        private bool allowNext = true;

        public event WizardPageValidatingEventHandler PageValidating;

        public event EventHandler PageCommit;

        public bool AllowBack
        {
            get { return allowBack; }
            set { allowBack = value; Changed(); }
        }

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; Changed(); }
        }

        internal void RaiseValidating(WizardPageValidatingEventArgs e)
        {
            WizardPageValidatingEventHandler handler = PageValidating;
            if (handler != null)
                handler(this, e);
        }

        internal void RaiseCommit()
        {
            EventHandler handler = PageCommit;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Changed()
        {
            var wizard = Parent as WizardControl;
            if (wizard != null)
                wizard.UpdateButtons();
        }
    }
}
