// Stand-in for NHibernate.Mapping.Attributes (not served): fetch modes, written as hbm's fetch values.
namespace NHibernate.Mapping.Attributes
{
    public enum FetchMode
    {
        Select,
        Join
    }
}
