using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Xml;
using BriveZo.Business.Domain;
using BriveZo.Business.Enums;

namespace BriveZo.Business.Parsing.Server
{
    /// <summary>A Shoutcast server, read through its administration page's XML statistics</summary>
    public class ShoutcastServer : IStreamingServer
    {
        private IList<IListener> _listeners;

        public ShoutcastServer()
        {
            this.Properties = new Dictionary<string, string>();
        }

        #region Implementation of IStreamingServer

        public ServerAuthenticationModes AuthenticationMode
        {
            get { return ServerAuthenticationModes.QueryString; }
        }

        public string CurrentListeners { get; set; }

        public int MaxListeners { get; set; }

        public string CurrentContent { get; set; }

        public DateTime? CurrentContentRealTimeStamp { get; set; }

        public bool ServerUp { get; set; }

        public Domain.ServerState ServerState
        {
            get { return this.ServerUp ? Domain.ServerState.Up : Domain.ServerState.Down; }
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
            List<string> pages = ServerHelper.GetPageText(GetXmlUri(server), this, server);

            if (pages.Count == 0)
            {
                status.State = Domain.ServerState.Unreachable;
                return status;
            }

            ParseXml(pages);

            int listeners;
            int.TryParse(this.CurrentListeners, out listeners);
            status.State = this.ServerState;
            status.Listeners = listeners;
            status.MaxViewers = this.MaxListeners > 0 ? this.MaxListeners : server.MaxViewers;
            status.StreamTitle = this.Name;
            status.CurrentSong = this.CurrentContent;
            status.Genre = GetProperty("SERVERGENRE");
            status.Website = GetProperty("SERVERURL");
            status.ContentType = GetProperty("CONTENT");

            return status;
        }

        public string GetStreamUrl(Domain.Server server)
        {
            return server.FullUrl + "/;";
        }

        public List<Uri> GetXmlUri(Domain.Server server)
        {
            List<Uri> uris = new List<Uri>();
            uris.Add(GetAdminUri(server, "viewxml"));

            return uris;
        }

        public void ParseXml(IList<string> xmls)
        {
            if (xmls.Count == 0)
                return;

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmls[0]);

            XmlElement root = document.DocumentElement;
            if (root == null)
                return;

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name.ToUpper() == "LISTENERS")
                    continue;

                this.Properties[node.Name.ToUpper()] = node.InnerText;
            }

            this.ServerUp = GetProperty("STREAMSTATUS") == "1";
            this.CurrentListeners = GetProperty("CURRENTLISTENERS");
            this.Name = GetProperty("SERVERTITLE");
            this.CurrentContent = GetProperty("SONGTITLE");
            this.CurrentContentRealTimeStamp = DateTime.Now;

            int maxListeners;
            if (int.TryParse(GetProperty("MAXLISTENERS"), out maxListeners))
                this.MaxListeners = maxListeners;

            foreach (XmlNode node in root.SelectNodes("LISTENERS/LISTENER"))
            {
                ShoutcastListener listener = new ShoutcastListener();
                listener.IpAddress = GetChildText(node, "HOSTNAME");
                listener.UserAgent = GetChildText(node, "USERAGENT");
                listener.ConnectTime = GetChildText(node, "CONNECTTIME");
                this.ServerListeners.Add(listener);
            }
        }

        public string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            string fileName = Path.Combine(logFilesFolder, string.Format("{0}.log", server.Id));

            if (worker != null)
                worker.ReportProgress(0, string.Format("Downloading the log of {0}", server.Name));

            using (WebClient client = new WebClient())
            {
                client.Headers.Add(HttpRequestHeader.UserAgent, @"Mozilla/4.0");
                client.DownloadFile(GetAdminUri(server, "viewlog"), fileName);
            }

            return fileName;
        }

        #endregion

        private static Uri GetAdminUri(Domain.Server server, string mode)
        {
            UriBuilder builder = new UriBuilder(@"http", server.Host, server.Port, @"/admin.cgi",
                string.Format("?mode={0}&pass={1}", mode, Uri.EscapeDataString(server.Password ?? string.Empty)));

            return builder.Uri;
        }

        private string GetProperty(string key)
        {
            string value;
            return this.Properties.TryGetValue(key, out value) ? value : null;
        }

        private static string GetChildText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child != null ? child.InnerText : null;
        }
    }
}
