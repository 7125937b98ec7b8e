/*
 * Reads an Icecast server's state in two ways. GetServerStatus scrapes the public status.xsl HTML
 * page for one mount and then probes the mount URL itself. GetXmlUri and ParseXml serve
 * ServerHelper.LoadServerInfo, which fetches the admin stats and listclients pages and passes
 * their texts in. ParseXml walks each XML document node by node, keyed on the most recent element
 * name, and fills ServerUp, Name, CurrentListeners, MaxListeners, CurrentContent, the Properties
 * dictionary and the listener list. The listener list also decides whether a later document is
 * read at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using BriveZo.Business.Domain;
using System.IO;
using System.Xml;
using log4net;

namespace BriveZo.Business.Parsing.Server
{
    public class IceCastServer : IStreamingServer
    {
        private IList<IListener> _listeners;
        private static readonly ILog log = LogManager.GetLogger(@"GPC_LOG4NET");


        public IceCastServer()
        {
            this.Properties = new Dictionary<string, string>();
        }

        #region Implementation of IStreamingServer

        /// <summary>
        /// Up when ServerUp is true, otherwise Unknown; it never reports Down. Within this class
        /// only ParseXml sets ServerUp, and only to true.
        /// </summary>
        public Domain.ServerState ServerState { 
            get 
            {
                if (this.ServerUp)
                    return Domain.ServerState.Up;
                else
                    return Domain.ServerState.Unknown;
            }
        }
        /// <summary>
        /// Filled by ParseXml through SetProperty, keyed by upper-cased element names such as
        /// SERVER-BITRATE; starts empty.
        /// </summary>
        public IDictionary<string, string> Properties { get; set; }

        public string Name { get; set; }

        public string CurrentContent { get; set; }

        public DateTime? CurrentContentRealTimeStamp { get; set; }

        public BriveZo.Business.Enums.ServerAuthenticationModes AuthenticationMode
        {
            get { return Enums.ServerAuthenticationModes.HTTPRequest; }
        }

        public string CurrentListeners { get; set; }

        public int MaxListeners { get; set; }

        public string GetStreamUrl(Domain.Server server)
        {
           string url =  server.FullUrl + server.Mount;

           return url;
        }


        public ServerStatus GetServerStatus(Domain.Server server)
        {

            // Any exception becomes a status of Unreachable. This includes exceptions thrown by
            // GetServerStatusFromHTML while it cuts up the page or probes the mount.
            try
            {
                ServerHelper.SetAllowUnsafeHeaderParsing();

                // status.xsl returns HTML, not XML; GetServerStatusFromHTML reads it by string
                // search.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(server.FullUrl + "/status.xsl");
                request.Method = "GET";
                request.Timeout = 10000;
                request.UserAgent = @"Mozilla/4.0";

                string html = string.Empty;

                using (System.Net.WebResponse Response = request.GetResponse())
                {
                    using (Stream stream = Response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            html = reader.ReadToEnd();
                            reader.Close();
                        }
                        Response.Close();
                    }
                }

                return GetServerStatusFromHTML(html, server);

            }
            catch
            {
                ServerStatus status = new ServerStatus();
                status.State = ServerState.Unreachable;
                return status;
            }
        }

        /// <summary>
        /// The stats URI is added first and the listclients URI second, and ParseXml accepts at
        /// most these two texts. Both carry the mount as the query value, e.g. ?mount=/live.
        /// </summary>
        public List<Uri> GetXmlUri(Domain.Server server)
        {
             string mountQuery = @"?mount=" + server.Mount;

             UriBuilder ub = new UriBuilder(@"http", server.Host, server.Port, @"/admin/listclients.xsl", mountQuery);

             UriBuilder adm = new UriBuilder("http", server.Host, server.Port, @"/admin/stats.xsl", mountQuery);
             log.DebugFormat("URL for Server {0} - Status: {1}", server.Name, adm.ToString());
             log.DebugFormat("URL for Server {0} - Listeners: {1}", server.Name, ub.Uri.ToString());

             List<Uri> uris = new List<Uri>();
             uris.Add(adm.Uri); //Get XML to pass to parser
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

        public bool ServerUp { get; set; }

        /// <summary>
        /// Adds or overwrites, so a key seen more than once keeps its last value.
        /// </summary>
        private void SetProperty(string key, string value)
        {
            if (!this.Properties.ContainsKey(key))
            {
                this.Properties.Add(key, value);
            }
            else
            {
                this.Properties[key] = value;
            }
        }

        public void ParseXml(IList<string> xmls)
        {
            // More than two texts throws. An empty list returns without touching ServerUp or any
            // other state.
            if (xmls.Count > 2)
            {
                throw new Exception("Incorrect number of Xml sources.");
            }

            if (xmls.Count == 0)
            {
                return;
            }

            // Receiving any text at all marks the server up; nothing in the XML can set it back to
            // false.
            ServerUp = true;
            string currentNodeName = string.Empty;

            // These persist across elements and across both documents. Each listener is therefore
            // built from the last IP and USERAGENT seen before its CONNECTTIME.
            string ipAddress = string.Empty;
            string userAgent = string.Empty;
            string connectTime = string.Empty;

            for (int i = 0; i < xmls.Count; i++)
            {
                StringReader sr = new StringReader(xmls[i]);
                XmlTextReader xmlReader = new XmlTextReader(sr);
                // With a null resolver the reader does not fetch external DTDs or entities.
                xmlReader.XmlResolver = null;

                // Once the list holds any listener, the document is skipped unread; those
                // listeners may come from this call's first document or from an earlier call. So
                // if the stats document yields listeners, the listclients document is not parsed.
                if (this.ServerListeners != null)
                    if (this.ServerListeners.Count > 0)
                        continue;

                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // Names are compared upper-cased, so matching ignores case. Text
                                // nodes are credited to the last element opened, because end
                                // elements do not reset currentNodeName.
                                currentNodeName = xmlReader.Name;

                                if (currentNodeName.ToUpper() == "STRING")
                                {
                                    continue;
                                }
                                break;
                            }
                        case XmlNodeType.Text:
                            {
                                // Text under a RELAY element is skipped, and reading moves on to
                                // the next node.
                                if (currentNodeName.ToUpper() == "RELAY")
                                    continue;

                                switch (currentNodeName.ToUpper())
                                {
                                    case "CLIENTS":
                                        // Stored as the raw text, not parsed as a number.
                                        this.CurrentListeners = xmlReader.Value;
                                        break;

                                    case "IP":
                                        ipAddress = xmlReader.Value;
                                        break;

                                    case "USERAGENT":
                                        userAgent = xmlReader.Value;
                                        break;

                                    // CONNECTTIME closes a listener record, and a Listener is
                                    // added from the current IP and user agent. If no IP has been
                                    // seen yet, the whole parse returns here and later elements
                                    // stay unread.
                                    case "CONNECTTIME":
                                        connectTime = xmlReader.Value;

                                        if (string.IsNullOrEmpty(ipAddress))
                                            return;

                                        Listener listener = new Listener();
                                        listener.IpAddress = ipAddress;
                                        listener.UserAgent = userAgent;
                                        listener.ConnectTime = connectTime;
                                        this.ServerListeners.Add(listener);
                                        break;

                                    case "SERVER-NAME":
                                        this.Name = xmlReader.Value;
                                        break;

                                    case "SERVER-ID":
                                        SetProperty("SERVER-ID", xmlReader.Value);
                                        break;

                                    case "SERVER-DESCRIPTION":
                                        SetProperty("SERVER-DESCRIPTION", xmlReader.Value);
                                        break;

                                    case "SERVER-GENRE":
                                        SetProperty("SERVER-GENRE", xmlReader.Value);
                                        break;

                                    case "SERVER-TYPE":
                                        SetProperty("SERVER-TYPE", xmlReader.Value);
                                        break;

                                    case "SERVER-START":
                                       SetProperty("SERVER-START", xmlReader.Value);
                                        break;

                                    case "SERVER-SAMPLERATE":
                                        SetProperty("SERVER-SAMPLERATE", xmlReader.Value);
                                        break;

                                    case "SERVER-CHANNELS":
                                        SetProperty("SERVER-CHANNELS", xmlReader.Value);
                                        break;

                                    case "SERVER-BITRATE":
                                        SetProperty("SERVER-BITRATE", xmlReader.Value);
                                        break;

                                    case "SERVER-URL":
                                        SetProperty("SERVER-URL", xmlReader.Value);
                                        break;

                                    case "MAX-LISTENERS":
                                        // Convert.ToInt32 throws on non-numeric text; nothing in
                                        // ParseXml catches it, so the exception reaches the
                                        // caller.
                                        this.MaxListeners = Convert.ToInt32(xmlReader.Value);
                                        SetProperty("MAX-LISTENERS", xmlReader.Value);
                                        break;

                                    case "ADMINISTRATOR":
                                        SetProperty("ADMINISTRATOR", xmlReader.Value);
                                        break;

                                    case "SOURCE-IP":
                                        SetProperty("SOURCE-IP", xmlReader.Value);
                                        break;

                                    case "CONTENT-TYPE":
                                        SetProperty("CONTENT-TYPE", xmlReader.Value);
                                        break;

                                    case "CONNECTED":
                                        SetProperty("CONNECTED", xmlReader.Value);
                                        break;

                                    case "LISTENERS":
                                        SetProperty("LISTENERS", xmlReader.Value);
                                        break;

                                    case "LISTENER-PEAK":
                                        SetProperty("LISTENER-PEAK", xmlReader.Value);
                                        break;

                                    // The current song is kept both in Properties and as
                                    // CurrentContent.
                                    case "YP-CURRENT-SONG":
                                        SetProperty("YP-CURRENT-SONG", xmlReader.Value);
                                        this.CurrentContent = xmlReader.Value;
                                        break;

                                    case "LISTENERURL":
                                        SetProperty("LISTENERURL", xmlReader.Value);
                                        break;
                                }

                                break;
                            }
                    }

                }

            }

        }

        public string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Cuts values out of the status page by plain string searches. First it finds the mount's
        /// header div; then, for each labelled row, it takes the text between the next streamdata
        /// cell and its closing td. Each search starts from the previous match, so rows must come
        /// in this order: title, Content Type, Current Listeners, then the optional Genre, Website
        /// and Song.
        /// </summary>
        public ServerStatus GetServerStatusFromHTML(string content, Domain.Server server)
        {
            

            ServerStatus returnValue = new ServerStatus();

            // A null or empty page gives a fresh ServerStatus with its default state and no fields
            // set.
            if (string.IsNullOrEmpty(content))
            {
                return returnValue;
            }

            // Lets see if it contains the mountpoint
            string searchPattern = String.Format(@"<div class='streamdata'>{0}",  server.Mount);
            // The header must be the streamdata div followed directly by the mount text, e.g. <div
            // class='streamdata'>/live. A mount not found on the page yields Down.
            int index = content.IndexOf(searchPattern);

            if (index == -1)
            {
                returnValue.State = ServerState.Down;
                return returnValue;
            }

            // The rows of this mount end where the next mount's block begins; the page leaves out
            // the genre, website and song rows of a mount that has none.
            int blockEnd = content.IndexOf(@"<div class='streamdata'>", index + 1);
            if (blockEnd == -1)
            {
                blockEnd = content.Length;
            }

            searchPattern = @"<td class='streamdata'>";

            // The first streamdata cell after the mount header holds the stream title.
            index = content.IndexOf(searchPattern, index);
            searchPattern = "<td class='streamdata'>";
            index = content.IndexOf(searchPattern, index);
            int index2 = content.IndexOf("</td>", index);
            returnValue.StreamTitle = content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length);

            searchPattern = @"Content Type:";
            index = content.IndexOf(searchPattern, index);
            searchPattern = "<td class='streamdata'>";
            index = content.IndexOf(searchPattern, index);
            index2 = content.IndexOf("</td>", index);
            returnValue.ContentType = content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length);

            searchPattern = @"Current Listeners:";
            index = content.IndexOf(searchPattern, index);
            searchPattern = "<td class='streamdata'>";
            index = content.IndexOf(searchPattern, index);
            index2 = content.IndexOf("</td>", index);
            // The listener count must parse as an integer. Otherwise, as with any required row
            // missing, a search, Substring or Convert throws and GetServerStatus reports
            // Unreachable.
            returnValue.Listeners = Convert.ToInt32(content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length));

            searchPattern = @"Content Genre:";
            // Optional labels are searched only from the current position up to blockEnd. Example:
            // with index 400 and blockEnd 900, only the 500 characters from 400 are searched.
            if (content.IndexOf(searchPattern, index, blockEnd - index) != -1)
            {
                index = content.IndexOf(searchPattern, index);
                searchPattern = "<td class='streamdata'>";
                index = content.IndexOf(searchPattern, index);
                index2 = content.IndexOf("</td>", index);
                returnValue.Genre = content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length);
            }

            searchPattern = @"Content Website:";
            if (content.IndexOf(searchPattern, index, blockEnd - index) != -1)
            {
                index = content.IndexOf(searchPattern, index);
                searchPattern = "<td class='streamdata'>";
                index = content.IndexOf(searchPattern, index);
                index2 = content.IndexOf("</td>", index);
                returnValue.Website = content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length);
            }

            searchPattern = @"Current Song:";
            if (content.IndexOf(searchPattern, index, blockEnd - index) != -1)
            {
                index = content.IndexOf(searchPattern, index);
                searchPattern = "<td class='streamdata'>";
                index = content.IndexOf(searchPattern, index);
                index2 = content.IndexOf("</td>", index);
                returnValue.CurrentSong = content.Substring(index + searchPattern.Length, index2 - index - searchPattern.Length);
            }

            // MaxViewers comes from the server configuration, not from the page.
            returnValue.MaxViewers = server.MaxViewers;

            // The state is set by a direct GET on the stream URL: 200 gives Up, 404 gives Down,
            // and any other code gives Unknown. An exception here propagates to the caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(server.FullUrl + server.Mount);
            request.Method = @"GET";
            request.Timeout = 10000;
            request.UserAgent = @"Mozilla/4.0";

            using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
            {
                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.OK:
                        returnValue.State = ServerState.Up;
                        break;
                    case System.Net.HttpStatusCode.NotFound:
                        returnValue.State = ServerState.Down;
                        break;
                    default:
                        returnValue.State = ServerState.Unknown;
                        break;
                }
            }

            return returnValue;
        }

       

       
    }
}
