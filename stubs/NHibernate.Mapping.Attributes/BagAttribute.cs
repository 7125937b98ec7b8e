// Stand-in for NHibernate.Mapping.Attributes (not served): a one-to-many collection (<bag>); its Key and OneToMany
// attributes, on the same member, follow by position.
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class BagAttribute : BaseAttribute
    {
        private bool? _inverse;
        private bool? _lazy;
        private CascadeStyle? _cascade;

        public BagAttribute(int position)
            : base(position)
        {
        }

        public string Access { get; set; }

        public bool Inverse
        {
            get { return _inverse ?? false; }
            set { _inverse = value; }
        }

        public bool Lazy
        {
            get { return _lazy ?? true; }
            set { _lazy = value; }
        }

        public CascadeStyle Cascade
        {
            get { return _cascade ?? CascadeStyle.None; }
            set { _cascade = value; }
        }

        internal bool? InverseValue
        {
            get { return _inverse; }
        }

        internal bool? LazyValue
        {
            get { return _lazy; }
        }

        internal CascadeStyle? CascadeValue
        {
            get { return _cascade; }
        }
    }
}
