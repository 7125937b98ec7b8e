// Stand-in for NHibernate.Mapping.Attributes (not served): the identifier of an entity (<id>).
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IdAttribute : BaseAttribute
    {
        public IdAttribute(int position)
            : base(position)
        {
        }

        public string Name { get; set; }
        public string Access { get; set; }
        public string Type { get; set; }
        public string Column { get; set; }
    }
}
