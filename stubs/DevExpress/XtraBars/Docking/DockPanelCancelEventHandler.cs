// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraBars.Docking
{
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
}
