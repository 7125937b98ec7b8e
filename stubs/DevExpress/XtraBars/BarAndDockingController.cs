// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>Look settings shared by bars; the stand-in keeps them and draws bars the Windows Forms way.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
            PropertiesBar = new BarManagerProperties();
        }

        public BarAndDockingController(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public string PaintStyleName { get; set; }

        public BarManagerProperties PropertiesBar { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
