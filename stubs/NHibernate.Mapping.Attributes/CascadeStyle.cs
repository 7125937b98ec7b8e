// Stand-in for NHibernate.Mapping.Attributes (not served): cascade styles, written as hbm's cascade values.
namespace NHibernate.Mapping.Attributes
{
    public enum CascadeStyle
    {
        None,
        All,
        AllDeleteOrphan
    }
}
