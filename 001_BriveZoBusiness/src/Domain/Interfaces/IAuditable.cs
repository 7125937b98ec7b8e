using System;

namespace BriveZo.Business.Domain.Interfaces {

    /// <summary>An object that can be audited</summary>
    public interface IAuditable {

        /// <summary>Datetime of last modification</summary>
        DateTime? LastUpdated { get; set; }
    }
}
