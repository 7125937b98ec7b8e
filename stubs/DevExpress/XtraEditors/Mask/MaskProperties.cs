// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The input mask of an editor; a numeric editor takes its decimal places from it.</summary>
    public class MaskProperties
    {
        private string editMask;

        public MaskProperties()
        {
            EditMask = string.Empty;
        }

        internal event EventHandler Changed;

        public string EditMask
        {
            get { return editMask; }
            set
            {
                editMask = value;
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }
    }
}
