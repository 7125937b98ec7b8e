// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);
}
