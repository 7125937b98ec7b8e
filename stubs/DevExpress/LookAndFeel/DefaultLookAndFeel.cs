// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>A component giving access to the program-wide look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return UserLookAndFeel.Default; }
        }
    }
}
