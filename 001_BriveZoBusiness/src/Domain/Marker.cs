using NHibernate.Mapping.Attributes;

namespace BriveZo.Business.Domain {
    /// <summary>
    ///  This class defines the begin and end offsets where an entry in the log file begins and ends.
    /// </summary>
    [Component]
    public class Marker {
        private long _begin;
        private long _end;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Marker() {
        }

        /// <summary>
        /// Begin offset
        /// </summary>
        [Property(NotNull = true, Access = "field", Column = "Begin", Name = "_begin")]
        public virtual long Begin {
            get {
                return _begin;
            }
            set {
                _begin = value;
            }
        }

        /// <summary>
        /// End offset
        /// </summary>
        [Property(NotNull = true, Access = "field", Column = "End", Name = "_end")]
        public virtual long End {
            get {
                return _end;
            }
            set {
                _end = value;
            }
        }
    }    
}
