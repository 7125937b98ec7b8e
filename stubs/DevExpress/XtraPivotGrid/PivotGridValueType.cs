// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotGridValueType
    {
        Value, Total, GrandTotal, CustomTotal
    }
}
