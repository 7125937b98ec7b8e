// Stand-in for NHibernate.Mapping.Attributes (not served): the element entity of a collection (<one-to-many>).
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OneToManyAttribute : BaseAttribute
    {
        public OneToManyAttribute(int position)
            : base(position)
        {
        }

        public Type ClassType { get; set; }
    }
}
