// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
