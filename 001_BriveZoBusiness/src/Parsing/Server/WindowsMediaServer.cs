using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using BriveZo.Business.Domain;
using BriveZo.Business.Enums;

namespace BriveZo.Business.Parsing.Server
{
    /// <summary>A Windows Media server: it publishes no statistics page, so only its stream is tried</summary>
    public class WindowsMediaServer : IStreamingServer
    {
        private IList<IListener> _listeners;

        public WindowsMediaServer()
        {
            this.Properties = new Dictionary<string, string>();
        }

        #region Implementation of IStreamingServer

        public ServerAuthenticationModes AuthenticationMode
        {
            get { return ServerAuthenticationModes.None; }
        }

        public string CurrentListeners { get; set; }

        public int MaxListeners { get; set; }

        public string CurrentContent { get; set; }

        public DateTime? CurrentContentRealTimeStamp { get; set; }

        public bool ServerUp { get; set; }

        public Domain.ServerState ServerState
        {
            get { return this.ServerUp ? Domain.ServerState.Up : Domain.ServerState.Unknown; }
        }

        public string Name { get; set; }

        public IDictionary<string, string> Properties { get; set; }

        public IList<IListener> ServerListeners
        {
            get
            {
                if (_listeners == null)
                    _listeners = new List<IListener>();

                return _listeners;
            }
        }

        public ServerStatus GetServerStatus(Domain.Server server)
        {
            ServerStatus status = new ServerStatus();
            status.MaxViewers = server.MaxViewers;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + server.FullUrl + server.Mount);
                request.Method = "HEAD";
                request.Timeout = 10000;
                request.UserAgent = @"NSPlayer/9.0";

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    status.State = response.StatusCode == HttpStatusCode.OK ? Domain.ServerState.Up : Domain.ServerState.Down;
                }
            }
            catch (WebException ex)
            {
                status.State = ex.Response is HttpWebResponse ? Domain.ServerState.Down : Domain.ServerState.Unreachable;
            }

            this.ServerUp = status.State == Domain.ServerState.Up;
            return status;
        }

        public string GetStreamUrl(Domain.Server server)
        {
            return server.FullUrlWithMount;
        }

        public List<Uri> GetXmlUri(Domain.Server server)
        {
            return new List<Uri>();
        }

        public void ParseXml(IList<string> xmls)
        {
            // No statistics page is read (GetXmlUri gives none): no listener is known.
            this.CurrentListeners = "0";
        }

        public string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
