/*
 * Describes an FTP target by host, port, credentials and remote directory, can be parsed from a
 * URI string, and compares field by field. The RemoteDirectory setter strips trailing slashes, so
 * FromString and later assignments store directories without them.
 */
using System;

namespace BriveZo.Business.Domain
{
    public class FtpServer : IEquatable<FtpServer>
    {
        public FtpServer()
        {
        }

        public FtpServer(String host, Int32 port, String username, String password, String remoteDirectory)
        {
            _host = host;
            _port = port;
            _username = username;
            _password = password;
            // The constructor writes the field directly and skips the setter's trimming, so a
            // directory passed here keeps any trailing slash and can compare unequal to a parsed
            // one.
            _remoteDirectory = remoteDirectory;
        }

        private String _host;
        public String Host
        {
            get { return _host; }
            set { _host = value; }
        }

        private Int32 _port;
        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        private String _username;
        public String Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private String _password;
        public String Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private String _remoteDirectory;
        public String RemoteDirectory
        {
            get { return _remoteDirectory; }
            set { _remoteDirectory = value.TrimEnd('/'); }
        }

        #region Implementation of IEquatable<FtpServer>

        public bool Equals(FtpServer other)
        {
            // Exact, case-sensitive string comparison on every field, including the password.
            return _host == other.Host
                && _port == other.Port
                && _username == other.Username
                && _password == other.Password
                && _remoteDirectory == other.RemoteDirectory;
        }

        #endregion

        public static FtpServer FromString(string uriString)
        {
            Uri uri = new Uri(uriString);
            FtpServer ftpServer = new FtpServer();
            ftpServer.Host = uri.Host;
            // Uri supplies the scheme's default port when none is given, which is 21 for ftp.
            ftpServer.Port = uri.Port;
            if (!String.IsNullOrEmpty(uri.UserInfo) && uri.UserInfo.IndexOf(':') > -1)
            {
                String[] user = uri.UserInfo.Split(new[] { ':' }, 2);
                ftpServer.Username = Uri.UnescapeDataString(user[0]);
                // Only the first colon separates the username from the password, so a password
                // may itself contain ':'; the settings form escapes both.
                ftpServer.Password = Uri.UnescapeDataString(user[1]);
            }
            ftpServer.RemoteDirectory = uri.PathAndQuery;
            return ftpServer;
        }
    }
}
