// Stand-in for NHibernate.Mapping.Attributes (not served): laziness of a reference, written as hbm's lazy values.
namespace NHibernate.Mapping.Attributes
{
    public enum Laziness
    {
        False,
        Proxy
    }
}
