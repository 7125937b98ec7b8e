// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>The key combination that clicks an item.</summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public override string ToString()
        {
            return new KeysConverter().ConvertToString(Key);
        }
    }
}
