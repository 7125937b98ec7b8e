// Stand-in for NHibernate.Mapping.Attributes (not served): a reference to another entity (<many-to-one>). Settings left unset are not written.
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ManyToOneAttribute : BaseAttribute
    {
        private bool? _notNull;
        private Laziness? _lazy;
        private FetchMode? _fetch;
        private CascadeStyle? _cascade;

        public string Access { get; set; }
        public string Column { get; set; }
        public string Index { get; set; }
        public Type ClassType { get; set; }

        public bool NotNull
        {
            get { return _notNull ?? false; }
            set { _notNull = value; }
        }

        public Laziness Lazy
        {
            get { return _lazy ?? Laziness.Proxy; }
            set { _lazy = value; }
        }

        public FetchMode Fetch
        {
            get { return _fetch ?? FetchMode.Select; }
            set { _fetch = value; }
        }

        public CascadeStyle Cascade
        {
            get { return _cascade ?? CascadeStyle.None; }
            set { _cascade = value; }
        }

        internal bool? NotNullValue
        {
            get { return _notNull; }
        }

        internal Laziness? LazyValue
        {
            get { return _lazy; }
        }

        internal FetchMode? FetchValue
        {
            get { return _fetch; }
        }

        internal CascadeStyle? CascadeValue
        {
            get { return _cascade; }
        }
    }
}
