using System;

namespace BriveZo.Business.Enums {

    /// <summary>A W3C log line type</summary>
    [Obsolete("Not used yet")]
    public enum W3CLines {
        /// <summary>Not set type</summary>
        Unknown = 0,

        /// <summary>A comment line</summary>
        Comment = 1,

        /// <summary>A data line</summary>
        Data = 2,

        /// <summary>A line defining fields to come in future data lines</summary>
        FieldsDefinition = 3
    }
}
