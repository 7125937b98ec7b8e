// Stand-in for NHibernate.Mapping.Attributes (not served): marks a class that HbmSerializer maps as an entity (<class>).
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ClassAttribute : BaseAttribute
    {
        public string Table { get; set; }
    }
}
