/*
 * Stores the SMTP server, user name, password and port as a row of the SmtpSettings table, mapped
 * through NHibernate attributes; a new instance starts on the default port.
 */
using System;
using BriveZo.Business.Domain.Base;
using NHibernate.Mapping.Attributes;

namespace BriveZo.Business.Domain
{
    [Class(Table = "SmtpSettings")]
    public class SmtpSettings : DomainObject<SmtpSettings>
    {
        #region Variables

        /// <summary>
        /// Shared default applied by the constructor and exposed read-only through DefaultPort.
        /// </summary>
        private static int _defaultPort = 25;

        private string _server;
        private string _username;
        private string _password;
        private int _port;

        #endregion Variables

        /// <summary>
        /// Sets Port to 25 for objects built in code; when NHibernate loads a row, the mapped Port
        /// column then replaces it through the property.
        /// </summary>
        public SmtpSettings()
        {
            Port = _defaultPort;
        }

        #region Properties

        public static int DefaultPort
        {
            get { return _defaultPort; }
        }

        [Property(NotNull = false, Access = "property", Column = "Server")]
        public virtual string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "UserName")]
        public virtual string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Password")]
        public virtual string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [Property(Access="property", Type="int", Column = "Port")]
        public virtual int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        #endregion Properties
    }
}
