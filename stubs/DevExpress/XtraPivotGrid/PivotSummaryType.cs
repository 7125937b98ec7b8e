// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotSummaryType
    {
        Sum, Count, Average, Max, Min
    }
}
