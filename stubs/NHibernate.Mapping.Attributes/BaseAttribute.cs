// Stand-in for NHibernate.Mapping.Attributes (not served): the common base of the mapping attributes. Position orders the
// attributes that one member carries (Bag 0, Key 1, OneToMany 2) as HbmSerializer writes them.
using System;

namespace NHibernate.Mapping.Attributes
{
    public abstract class BaseAttribute : Attribute
    {
        protected BaseAttribute()
        {
        }

        protected BaseAttribute(int position)
        {
            Position = position;
        }

        public int Position { get; private set; }
    }
}
