using System;
using BriveZo.Business.Domain.Base;

using NHibernate.Mapping.Attributes;

namespace BriveZo.Business.Domain {
    /// <summary>
    /// The stream server that all logs to trace come from
    /// </summary>
    [Class(Table = "StreamLogSource")]
    [Serializable()]
    public class LogSource : DomainObject<LogSource> {
        private string _uri;

        /// <summary>
        /// Default constructor
        /// </summary>
        public LogSource() {
        }

        /// <summary>
        /// Log source
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "Uri")]
        public virtual string Filename {
            get {
                return _uri;
            }
            set {
                _uri = value;
            }
        }

    }
}
