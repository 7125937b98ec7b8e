// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
namespace DevExpress.XtraPivotGrid
{
    public delegate void PivotFieldDisplayTextEventHandler(object sender, PivotFieldDisplayTextEventArgs e);
}
