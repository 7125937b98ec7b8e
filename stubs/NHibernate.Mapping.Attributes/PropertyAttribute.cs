// Stand-in for NHibernate.Mapping.Attributes (not served): a mapped value (<property>). Flags left unset are not written.
using System;

namespace NHibernate.Mapping.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PropertyAttribute : BaseAttribute
    {
        private bool? _notNull;
        private bool? _unique;

        public string Name { get; set; }
        public string Access { get; set; }
        public string Column { get; set; }
        public string Type { get; set; }
        public string Index { get; set; }
        public int Length { get; set; }

        public bool NotNull
        {
            get { return _notNull ?? false; }
            set { _notNull = value; }
        }

        public bool Unique
        {
            get { return _unique ?? false; }
            set { _unique = value; }
        }

        internal bool? NotNullValue
        {
            get { return _notNull; }
        }

        internal bool? UniqueValue
        {
            get { return _unique; }
        }
    }
}
