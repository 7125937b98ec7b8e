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
        private Domain.Server _server;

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
            status.State = Probe(server);
            return status;
        }

        /// <summary>Asks the publishing point for its stream (HEAD): Up when it serves one</summary>
        private Domain.ServerState Probe(Domain.Server server)
        {
            Domain.ServerState state;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(server.FullUrl + server.Mount);
                request.Method = "HEAD";
                request.Timeout = 10000;
                request.UserAgent = @"NSPlayer/9.0";

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    state = response.StatusCode == HttpStatusCode.OK ? Domain.ServerState.Up : Domain.ServerState.Down;
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                    ex.Response.Close();
                state = ex.Response is HttpWebResponse ? Domain.ServerState.Down : Domain.ServerState.Unreachable;
            }

            this.ServerUp = state == Domain.ServerState.Up;
            return state;
        }

        public string GetStreamUrl(Domain.Server server)
        {
            return server.FullUrlWithMount;
        }

        public List<Uri> GetXmlUri(Domain.Server server)
        {
            _server = server;
            return new List<Uri>();
        }

        /// <summary>No statistics page is read (GetXmlUri gives none): the stream of the server GetXmlUri was given is tried, no listener is known</summary>
        public void ParseXml(IList<string> xmls)
        {
            if (_server != null)
                Probe(_server);
            this.CurrentListeners = "0";
        }

        public string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
