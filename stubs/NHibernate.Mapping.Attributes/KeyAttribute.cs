// Stand-in for NHibernate.Mapping.Attributes (not served): the foreign key column of a collection (<key>).
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class KeyAttribute : BaseAttribute
    {
        public KeyAttribute(int position)
            : base(position)
        {
        }

        public string Column { get; set; }
    }
}
