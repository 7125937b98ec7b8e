using System;

namespace BriveZo.Business.Enums {

    /// <summary>Server authentication method for data collecting</summary>
    [Obsolete("Not used yet")]
    public enum ServerAuthenticationModes {
        /// <summary>No authentication method used</summary>
        None = 1,

        /// <summary>Authentication through query string (shoutcast)</summary>
        QueryString = 2,

        /// <summary>Authentication using basic HTTP authentication</summary>
        HTTPRequest = 3
    }
}
