/*
 * Queries a proxy service over HTTP for one mount point and turns its JSON reply into a status, a
 * listener count and a listener list. GetXmlUri builds the single service URL from the server's
 * host, port, mount, credentials and a tick timestamp. GetServerStatus fetches and deserializes
 * that URL itself, while ServerHelper.LoadServerInfo fetches it through GetPageText and passes the
 * text to ParseXml. Every method that takes a server stores it in _server, and ParseXml refuses to
 * run until that field is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using BriveZo.Business.Domain;
using System.Web.Script.Serialization;
using System.IO;


namespace BriveZo.Business.Parsing.Server
{
    public class BriveZoProxyServer : IStreamingServer
    {
        /// <summary>
        /// Created lazily by ServerListeners; ParseXml only appends to it, so repeated parses on
        /// one instance accumulate listeners.
        /// </summary>
        private IList<IListener> _listeners;
        /// <summary>
        /// Last server passed to GetServerStatus, GetStreamUrl, GetXmlUri or the Stream setter;
        /// ParseXml requires it to be non-null.
        /// </summary>
        private Domain.Server _server;

        public BriveZoProxyServer()
        {
            this.Properties = new Dictionary<string, string>();
        }

        public Domain.Server Stream
        {
            get
            {
                return _server;
            }
            set
            {
                _server = value;
            }
        }

        public Enums.ServerAuthenticationModes AuthenticationMode
        {
            get { return Enums.ServerAuthenticationModes.HTTPRequest; }
        }

        public string CurrentListeners
        {
            get;
            set;
        }

        public int MaxListeners
        {
            get;
            set;
        }

        public string CurrentContent
        {
            get;
            set;
        }

        public DateTime? CurrentContentRealTimeStamp
        {
            get;
            set;
        }

        public bool ServerUp
        {
            get;
            set;
        }

        public IDictionary<string, string> Properties
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Up when ServerUp is true, otherwise Unknown; this property never reports Down.
        /// </summary>
        public Domain.ServerState ServerState
        {
            get
            {
                if (this.ServerUp)
                    return Domain.ServerState.Up;
                else
                    return Domain.ServerState.Unknown;
            }
        }

        public Domain.ServerStatus GetServerStatus(Domain.Server server)
        {
            _server = server;

            // Any failure, whether in the request, a timeout or text that is not valid JSON, lands
            // in the catch and yields Unreachable with no listener count.
            try
            {
                ServerHelper.SetAllowUnsafeHeaderParsing();

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetXmlUri(server)[0]);
                request.Method = "GET";
                request.Timeout = 10000;
                request.PreAuthenticate = true;
                request.UserAgent = @"Mozilla/4.0";

                string jsonString = string.Empty;

                using (System.Net.WebResponse Response = request.GetResponse())
                {
                    using (Stream stream = Response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            jsonString = reader.ReadToEnd();
                            reader.Close();
                        }

                        Response.Close();
                    }
                }

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // ConcurrentUsers becomes the listener count, and the service's own State field
                // alone decides Up versus Down.
                StreamInfo info = serializer.Deserialize<StreamInfo>(jsonString);

                int listeners = info.ConcurrentUsers;
                this.ServerUp = info.State == ServerState.Up;

                ServerStatus serverStatus = new ServerStatus();
                serverStatus.State = (this.ServerUp == true) ? ServerState.Up : ServerState.Down;
                serverStatus.Listeners = listeners;

                return serverStatus;

            }
            catch
            {
                ServerStatus status = new ServerStatus();
                status.State = ServerState.Unreachable;

                return status;
            }
        }

        public string GetStreamUrl(Domain.Server server)
        {
            _server = server;

            return server.FullUrl + server.Mount;
        }

        public List<Uri> GetXmlUri(Domain.Server server)
        {
            _server = server;

            // Example: mount "/live/" with a null login gives MountPointName=live&Login= because
            // slashes are trimmed and null credentials become empty strings before escaping.
            // MountPointStartDateTime is local time shifted by server.TimeZone minutes, sent as
            // ticks.
            string url = string.Format("http://{0}:{1}/SpaceDogPlayerInfoService.svc/GetClientListJson?MountPointName={2}&Login={3}&Password={4}&MountPointStartDateTime={5}", 
                server.Host, 
                server.Port, 
                server.Mount.Trim(new char[] { '/' }),
                Uri.EscapeDataString(server.Login ?? string.Empty),
                Uri.EscapeDataString(server.Password ?? string.Empty),
                DateTime.Now.AddMinutes(server.TimeZone).Ticks);

            UriBuilder ub = new UriBuilder(url);

            List<Uri> uris = new List<Uri>();
            uris.Add(ub.Uri);
            
            return uris;
        }

        public IList<IListener> ServerListeners
        {
            get
            {
                if (_listeners == null)
                    _listeners = new List<IListener>();

                return _listeners;
            }
        }

        public void ParseXml(IList<string> xmls)
        {
            // LoadServerInfo calls GetXmlUri before this, which sets _server.
            if (_server == null)
                throw new Exception("You must set the server using the Stream property.");

            if (xmls.Count == 0)
                return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Only the first string is read; any further entries are ignored.
            StreamInfo info = serializer.Deserialize<StreamInfo>(xmls[0]);

            this.ServerUp = (info.State == ServerState.Up) ? true : false;
            this.CurrentListeners = info.ConcurrentUsers.ToString();
            this.Name = info.Name;

            // The foreach casts each user to Listener and appends it without clearing earlier
            // entries.
            foreach (Listener item in info.Users)
            {
                this.ServerListeners.Add(item);
            }

        }


        /// <summary>
        /// ServerHelper routes only Shoutcast servers to this method; this class always throws.
        /// </summary>
        public string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            throw new NotSupportedException();
        }
    }
}
