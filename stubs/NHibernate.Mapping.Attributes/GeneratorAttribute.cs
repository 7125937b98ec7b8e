// Stand-in for NHibernate.Mapping.Attributes (not served): the identifier's generator (<generator class="...">).
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class GeneratorAttribute : BaseAttribute
    {
        public GeneratorAttribute(int position)
            : base(position)
        {
        }

        public string Class { get; set; }
    }
}
