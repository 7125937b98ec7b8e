// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon beside the controls given an error text.</summary>
    public class DXErrorProvider : ErrorProvider, ISupportInitialize
    {
        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
            : base(container)
        {
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
