// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>A list of panels; the hidden-panel list removes its panels from the manager when cleared.</summary>
    public class DockPanelCollection : Collection<DockPanel>
    {
        private readonly DockManager removeFrom;

        public DockPanelCollection()
        {
        }

        internal DockPanelCollection(DockManager removeFrom)
        {
            this.removeFrom = removeFrom;
        }

        protected override void ClearItems()
        {
            if (removeFrom != null)
            {
                foreach (DockPanel panel in this)
                    removeFrom.RemovePanel(panel);
            }
            base.ClearItems();
        }
    }
}
