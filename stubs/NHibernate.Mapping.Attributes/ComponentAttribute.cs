// Stand-in for NHibernate.Mapping.Attributes (not served): marks a class usable as a component. HbmSerializer writes
// components only where a mapped member uses one, which the program's domain doesn't; the mark itself maps nothing.
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public class ComponentAttribute : BaseAttribute
    {
    }
}
