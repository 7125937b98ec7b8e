// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraWizard
{
    /// <summary>A page about to be left: set Valid false, with an ErrorText, to stay on it.</summary>
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction)
        {
            Direction = direction;
            Valid = true;
        }

        public Direction Direction { get; private set; }

        public bool Valid { get; set; }

        public string ErrorText { get; set; }
    }
}
