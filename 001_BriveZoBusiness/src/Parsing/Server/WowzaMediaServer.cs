/*
 * Fetches and parses XML status documents from a streaming server, turning them into a listener
 * count, an up flag, a name, a property dictionary and a list of per-connection listeners.
 * GetServerStatus and ParseXml both split the server's Mount into application, instance, stream
 * and (in ParseXml) player segments. They accept values only from the part of the XML tree whose
 * Value texts match those segments. A forward-only reader tracks the current element and its last
 * container, and hands matching leaf text to ParseThisArgument or ParseCurrentListeners. Results
 * live in instance fields, so any value that is not overwritten carries over between calls on one
 * instance.
 */
namespace BriveZo.Business.Parsing.Server
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Xml;
    using BriveZo.Business.Domain;
    using BriveZo.Business.Enums;
    using System.Text;

    public partial class WowzaMediaServer : IStreamingServer
    {
        /// <summary>
        /// Created on first access through ServerListeners, then cleared and refilled by each
        /// ParseXml call that receives at least one document.
        /// </summary>
        private IList<IListener> currentListeners;
        /// <summary>
        /// Server whose Mount drives the parsing; the Stream setter and every Server-taking method
        /// overwrite it, and ParseXml throws if it is still null.
        /// </summary>
        private Server server;
        /// <summary>
        /// Pending per-connection values gathered by ParseCurrentListeners from the children of a
        /// matching Stream element; AddCurrentListener copies them into a Listener and resets them
        /// to empty.
        /// </summary>
        private string currentIPAddress;
        private string currentUserAgent;
        private string currentConnectTime;
        private string currentStreamType;
        /// <summary>
        /// Listener count kept as text; GetServerStatus converts it with Convert.ToInt32, so
        /// non-numeric text here ends in the Unreachable result.
        /// </summary>
        private string currentCurrentListeners;
        private int maxListeners;
        private string currentContent;
        private DateTime? currentContentRealTimeStamp;
        private bool serverUp;
        /// <summary>
        /// Extra server figures under the keys ConnectTime, MemoryTotal, CpuUsage and TotalOut,
        /// filled by ParseThisArgument; entries are overwritten, never cleared, between calls.
        /// </summary>
        private IDictionary<string, string> properties;
        private string name;

        public WowzaMediaServer()
        {
            // Starting at "0" lets a status query that matches no TOTALCONNECTIONS element still
            // convert to 0 listeners.
            this.Properties = new Dictionary<string, string>();
            this.CurrentListeners = "0";
        }

        #region IStreamingServer methods

        /// <summary>
        /// Gets or sets the stream.
        /// </summary>
        /// <value>The stream.</value>
        public Server Stream
        {
            get { return this.server; }
            set { this.server = value; }
        }

        /// <summary>
        /// Gets the authentication mode.
        /// </summary>
        /// <value>The authentication mode.</value>
        public ServerAuthenticationModes AuthenticationMode
        {
            get { return ServerAuthenticationModes.HTTPRequest; }
        }

        /// <summary>
        /// Gets or sets the current listeners.
        /// </summary>
        /// <value>The current listeners.</value>
        public string CurrentListeners
        {
            get { return this.currentCurrentListeners; }
            set { this.currentCurrentListeners = value; }
        }

        /// <summary>
        /// Gets or sets the max listeners.
        /// </summary>
        /// <value>The max listeners.</value>
        public int MaxListeners
        {
            get { return this.maxListeners; }
            set { this.maxListeners = value; }
        }

        /// <summary>
        /// Gets or sets the current content.
        /// </summary>
        /// <value>The current content.</value>
        public string CurrentContent
        {
            get { return this.currentContent; }
            set { this.currentContent = value; }
        }

        /// <summary>
        /// Gets or sets the current content real time stamp.
        /// </summary>
        /// <value>The current content real time stamp.</value>
        public Nullable<DateTime> CurrentContentRealTimeStamp
        {
            get { return this.currentContentRealTimeStamp; }
            set { this.currentContentRealTimeStamp = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [server up].
        /// </summary>
        /// <value><c>true</c> if [server up]; otherwise, <c>false</c>.</value>
        public bool ServerUp
        {
            get { return this.serverUp; }
            set { this.serverUp = value; }
        }

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public IDictionary<string, string> Properties
        {
            get { return this.properties; }
            set { this.properties = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public ServerState ServerState
        {
            get
            {
                // Only Up or Unknown come from here; Unreachable is produced only by
                // GetServerStatus when the request or the parsing throws.
                ServerState serverState = ServerState.Unknown;
                if (this.ServerUp)
                {
                    serverState = ServerState.Up;
                }

                return serverState;
            }
        }

        #endregion

        #region IStreamingServerStatusRealTime Members

        /// <summary>
        /// Gets the server status.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public ServerStatus GetServerStatus(Server server)
        {
            this.server = server;
            // Trimming then splitting gives up to three segments. For example,
            // "/radio/main/stream1" becomes application "radio", instance "main" and app
            // "stream1". An empty Mount still splits into one empty segment, so application is
            // never null.
            string mount = server.Mount.Trim('/');
            string[] mountParts = mount.Split('/');

            string application = string.Empty;
            string instance = string.Empty;
            string app = string.Empty;

            if (mountParts.Length > 0)
            {
                application = mountParts[0];
            }

            if (mountParts.Length > 1)
            {
                instance = mountParts[1];
            }

            if (mountParts.Length > 2)
            {
                app = mountParts[2];
            }

            try
            {
                #pragma warning disable 0618
                ServerHelper.SetAllowUnsafeHeaderParsing();
                #pragma warning restore 0618
                // Index 1 of GetXmlUri is the /streamstatus address. The request times out after
                // 10 000 ms, and any failure, such as a timeout, an authentication error or
                // malformed XML, falls to the catch below.
                HttpWebRequest webRequest = WebRequest.Create(this.GetXmlUri(server)[1]) as HttpWebRequest;
                webRequest.Method = "GET";
                webRequest.Timeout = 10000; /// 10 sekund cakame
                webRequest.Credentials = new NetworkCredential(server.Login, server.Password);
                webRequest.PreAuthenticate = true;
                webRequest.UserAgent = "BriveZoCollector/1.0";

                string xmlString = string.Empty;
                // The whole body is read as UTF-8 into a string first, so the response is closed
                // before the XML walk starts.
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                        {
                            xmlString = streamReader.ReadToEnd();
                            streamReader.Close();
                        }

                        webResponse.Close();
                    }
                }

                StringReader stringReader = new StringReader(xmlString);

                // Only the latest element name and the last container it followed are tracked.
                // Closing tags are ignored here, so parentNode changes only when a new element
                // starts right after a WowzaMediaServer, Application, ApplicationInstance or
                // Stream start tag.
                using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
                {
                    string currentNode = string.Empty;
                    string parentNode = string.Empty;
                    string grandParentNode = string.Empty;
                    string streamAttribute = string.Empty;
                    string getPropertyNameAttribute = string.Empty;
                    // The server counts as up once a document arrives; only a matching SERVERUP
                    // text that is not exactly "True" turns it off.
                    this.ServerUp = true;
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (currentNode == "WowzaMediaServer" || currentNode == "Application" || currentNode == "ApplicationInstance" || currentNode == "Stream")
                                {
                                    parentNode = currentNode;
                                }

                                currentNode = xmlReader.Name;

                                break;
                            case XmlNodeType.CDATA:
                            case XmlNodeType.Text:
                                // A Value element's text keys the container it follows. Under
                                // WowzaMediaServer it is later compared with the application
                                // segment, under Application with the instance segment, and under
                                // ApplicationInstance with the app segment.
                                if (currentNode == "Value")
                                {
                                    if (parentNode == "WowzaMediaServer")
                                    {
                                        getPropertyNameAttribute = xmlReader.Value;
                                    }
                                    else if (parentNode == "Application")
                                    {
                                        grandParentNode = xmlReader.Value;
                                    }
                                    else if (parentNode == "ApplicationInstance")
                                    {
                                        streamAttribute = xmlReader.Value;
                                    }
                                }
                                else if (parentNode == "Application" && string.IsNullOrEmpty(app) && grandParentNode == instance && getPropertyNameAttribute == application)
                                {
                                    this.ParseThisArgument(xmlReader, currentNode);
                                }
                                else if (parentNode == "Application" && currentNode.ToUpper() == "SERVERUP" && grandParentNode == instance && getPropertyNameAttribute == application)
                                {
                                    this.ServerUp = (xmlReader.Value == bool.TrueString);
                                }
                                else if (parentNode == "WowzaMediaServer" && string.IsNullOrEmpty(app) && string.IsNullOrEmpty(instance) && getPropertyNameAttribute == application)
                                {
                                    this.ParseThisArgument(xmlReader, currentNode);
                                }
                                else if (parentNode == "ApplicationInstance" && streamAttribute == app && grandParentNode == instance && getPropertyNameAttribute == application)
                                {
                                    this.ParseThisArgument(xmlReader, currentNode);
                                }

                                break;
                        }
                    }
                }

                // Any exception in the try, including a FormatException from this conversion,
                // returns a status with only State set, to Unreachable.
                int currentListeners = Convert.ToInt32(this.CurrentListeners);

                // For example, a matched TOTALCONNECTIONS of "7" with ServerUp still true gives
                // State Up and Listeners 7.
                return new ServerStatus { State = this.ServerUp ? ServerState.Up : ServerState.Unknown, Listeners = currentListeners };
            }
            catch
            {
                return new ServerStatus { State = ServerState.Unreachable };
            }
        }

        /// <summary>
        /// Stores one leaf value by its element name, matched case-insensitively through ToUpper;
        /// unlisted names are ignored. SERVERUP compares with bool.TrueString, so only the exact
        /// text "True" counts as up. The four property keys are added on first sight and
        /// overwritten later, so the last matching element wins.
        /// </summary>
        private void ParseThisArgument(XmlTextReader xmlReader, string currentNode)
        {
            switch (currentNode.ToUpper())
            {
                case "TOTALCONNECTIONS":
                    this.CurrentListeners = xmlReader.Value;
                    break;
                case "SERVERUP":
                    this.ServerUp = (xmlReader.Value == bool.TrueString);
                    break;
                case "CONNECTTIMESECONDS":
                    #region Property
                    if (!this.Properties.ContainsKey("ConnectTime"))
                    {
                        this.Properties.Add("ConnectTime", xmlReader.Value);
                    }
                    else
                    {
                        this.Properties["ConnectTime"] = xmlReader.Value;
                    }
                    #endregion
                    break;
                case "MEMORYTOTAL":
                    #region Property
                    if (!this.Properties.ContainsKey("MemoryTotal"))
                    {
                        this.Properties.Add("MemoryTotal", xmlReader.Value);
                    }
                    else
                    {
                        this.Properties["MemoryTotal"] = xmlReader.Value;
                    }
                    #endregion
                    break;
                case "CPUUSAGE":
                    #region Property
                    if (!this.Properties.ContainsKey("CpuUsage"))
                    {
                        this.Properties.Add("CpuUsage", xmlReader.Value);
                    }
                    else
                    {
                        this.Properties["CpuUsage"] = xmlReader.Value;
                    }
                    #endregion
                    break;
                case "TOTALBYTEOUT":
                    #region Property
                    if (!this.Properties.ContainsKey("TotalOut"))
                    {
                        this.Properties.Add("TotalOut", xmlReader.Value);
                    }
                    else
                    {
                        this.Properties["TotalOut"] = xmlReader.Value;
                    }
                    #endregion
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Gets the stream URL.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public string GetStreamUrl(Server server)
        {
            // Sets the current server and appends Mount to FullUrl with no separator added, so
            // Mount must carry its own leading slash.
            this.server = server;
            return server.FullUrl + server.Mount;
        }

        /// <summary>
        /// Gets the XML URI.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns></returns>
        public List<Uri> GetXmlUri(Server server)
        {
            // Builds two plain-HTTP addresses on port 8086 of server.Host, /connectioncounts first
            // and /streamstatus second; the order matters because GetServerStatus reads index 1.
            this.server = server;
            UriBuilder xmlBuilderCurrentListeners = new UriBuilder("http", server.Host, 8086, "/connectioncounts", string.Empty);
            UriBuilder xmlBuilder = new UriBuilder("http", server.Host, 8086, "/streamstatus", string.Empty);
            List<Uri> returnList = new List<Uri>();
            returnList.Add(xmlBuilderCurrentListeners.Uri);
            returnList.Add(xmlBuilder.Uri);
            return returnList;
        }

        /// <summary>
        /// Gets the server listeners.
        /// </summary>
        /// <value>The server listeners.</value>
        public IList<IListener> ServerListeners
        {
            // Never returns null; ParseXml clears this list rather than replacing it.
            get { return this.currentListeners ?? (this.currentListeners = new List<IListener>()); }
        }

        /// <summary>
        /// Parses the XML.
        /// </summary>
        /// <param name="xmls">The XMLs.</param>
        public void ParseXml(IList<string> xmls)
        {
            #region Chceky
            // server must already be set through Stream or one of the Server-taking methods.
            if (this.server == null)
            {
                throw new Exception("Server not set");
            }

            // At most two documents are read: xmls[0] for listeners and container figures, xmls[1]
            // for per-player connection figures. An empty list returns at once and leaves the
            // earlier listeners in place.
            if ((xmls.Count) > 2)
            {
                throw new Exception("Wowza has two xmls, while you parse more");
            }
            #endregion
            #region Len ak treba

            if (xmls.Count == 0)
            {
                return;
            }
            #endregion

            // Same split as GetServerStatus plus a fourth segment, streamType, matched against
            // Player Value text. For example, "/radio/main/stream1/p1" gives streamType "p1".
            string mount = this.server.Mount.Trim('/');
            string[] mountParts = mount.Split('/');

            string application = string.Empty;
            string instance = string.Empty;
            string app = string.Empty;
            string streamType = string.Empty;

            if (mountParts.Length > 0)
            {
                application = mountParts[0];
            }

            if (mountParts.Length > 1)
            {
                instance = mountParts[1];
            }

            if (mountParts.Length > 2)
            {
                app = mountParts[2];
            }

            if (mountParts.Length > 3)
            {
                streamType = mountParts[3];
            }

            // True when the mount has at least two segments; it decides which branches the second
            // document may use.
            bool hasInstance = mountParts.Length > 1;
            // Listeners are rebuilt from scratch on every call that has a document.
            this.ServerListeners.Clear();

            StringReader stringReader = new StringReader(xmls[0]);
            #region Prvy xml - zoznam listenerov

            using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
            {
                string currentNode = string.Empty;
                string parentNode = string.Empty;
                string streamAttribute = string.Empty;
                string streamParentAttribute = string.Empty;
                string streamGrandParentAttribute = string.Empty;
                string playerAttribute = string.Empty;
                this.serverUp = true;
                while (xmlReader.Read())
                {
                    XmlNodeType xmlNodeType = xmlReader.NodeType;
                    switch (xmlNodeType)
                    {
                        case XmlNodeType.Element:
                            // Player joins the container names in this walk, so Value text under a
                            // Player sets playerAttribute.
                            if (currentNode == "WowzaMediaServer" || currentNode == "Application" || currentNode == "ApplicationInstance" || currentNode == "Stream" || currentNode == "Player")
                            {
                                parentNode = currentNode;
                            }

                            currentNode = xmlReader.Name;

                            break;
                        case XmlNodeType.EndElement:
                            // The end of each Stream element closes one connection record; if the
                            // recorded keys match the mount, the values gathered from its children
                            // become a Listener. The four alternatives accept, from widest to
                            // narrowest: every stream of the application, every stream of the
                            // instance, the named stream, or only the named player type of that
                            // stream. For example, mount "radio/main" matches any Stream under
                            // instance Value "main" in application "radio".
                            if (xmlReader.Name == "Stream")
                            {
                                #region ParseXML

                                if ((string.IsNullOrEmpty(streamType) && string.IsNullOrEmpty(app) && string.IsNullOrEmpty(instance) && streamGrandParentAttribute == application) || (string.IsNullOrEmpty(streamType) && string.IsNullOrEmpty(app) && streamParentAttribute == instance && streamGrandParentAttribute == application) || (string.IsNullOrEmpty(streamType) && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application) || (playerAttribute == streamType && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application))
                                {
                                    this.AddCurrentListener();
                                }

                                #endregion
                            }

                            break;
                        case XmlNodeType.CDATA:
                        case XmlNodeType.Text:

                            if (currentNode == "Value")
                            {
                                if (parentNode == "WowzaMediaServer")
                                {
                                    streamGrandParentAttribute = xmlReader.Value;
                                }
                                else if (parentNode == "Application")
                                {
                                    // The Application Value also becomes Name, so Name ends as the
                                    // last Application Value in the document, whether it matched
                                    // or not.
                                    streamParentAttribute = this.Name = xmlReader.Value;
                                }
                                else if (parentNode == "ApplicationInstance")
                                {
                                    streamAttribute = xmlReader.Value;
                                }
                                else if (parentNode == "Player")
                                {
                                    playerAttribute = xmlReader.Value;
                                }
                            }
                            else if (parentNode == "Application" && string.IsNullOrEmpty(app) && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                #region AppParameters
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (parentNode == "Application" && currentNode.ToUpper() == "SERVERUP" && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                this.ServerUp = (xmlReader.Value == bool.TrueString);
                            }
                            else if (parentNode == "WowzaMediaServer" && string.IsNullOrEmpty(app) && string.IsNullOrEmpty(instance) && streamGrandParentAttribute == application)
                            {
                                #region BecauseStreamTypeisComplete
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (parentNode == "ApplicationInstance" && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                #region SuchStream
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (parentNode == "Stream")
                            {
                                if ((string.IsNullOrEmpty(streamType) && string.IsNullOrEmpty(app) && string.IsNullOrEmpty(instance) && streamGrandParentAttribute == application) || (string.IsNullOrEmpty(streamType) && string.IsNullOrEmpty(app) && streamParentAttribute == instance && streamGrandParentAttribute == application) || (string.IsNullOrEmpty(streamType) && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application) || (playerAttribute == streamType && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application))
                                {
                                    this.ParseCurrentListeners(xmlReader, currentNode);
                                }
                            }

                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }

                // A non-empty listener list replaces any TOTALCONNECTIONS count; with no listeners
                // the earlier value stays.
                if (ServerListeners.Count != 0)
                {
                   this.CurrentListeners = ServerListeners.Count.ToString();
                }
            }

            #endregion

            #region Druhy xml
            // With only one document the second pass is skipped.
            if (xmls.Count < 2)
            {
                return;
            }

            stringReader = new StringReader(xmls[1]);
            using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
            {
                // Fresh key trackers mean nothing recorded in the first document carries into this
                // walk.
                string currentNode = string.Empty;
                string parentNode = string.Empty;
                string streamGrandParentAttribute = string.Empty;
                string streamParentAttribute = string.Empty;
                string streamAttribute = string.Empty;
                string playerAttribute = string.Empty;
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {

                        case XmlNodeType.Element:
                            if (currentNode == "WowzaMediaServer" || currentNode == "Application" || currentNode == "ApplicationInstance" || currentNode == "Stream" || currentNode == "Player")
                            {
                                parentNode = currentNode;
                            }

                            currentNode = xmlReader.Name;

                            break;
                        case XmlNodeType.CDATA:
                        case XmlNodeType.Text:
                            if (currentNode == "Value")
                            {
                                if (parentNode == "WowzaMediaServer")
                                {
                                    streamGrandParentAttribute = xmlReader.Value;
                                }
                                else if (parentNode == "Application")
                                {
                                    streamParentAttribute = xmlReader.Value;
                                }
                                else if (parentNode == "ApplicationInstance")
                                {
                                    streamAttribute = xmlReader.Value;
                                }
                                else if (parentNode == "Player")
                                {
                                    playerAttribute = xmlReader.Value;
                                }
                            }
                            else if (hasInstance && parentNode == "Application" && string.IsNullOrEmpty(app) && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                #region AppParameters
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (!hasInstance && parentNode == "WowzaMediaServer" && string.IsNullOrEmpty(app) && string.IsNullOrEmpty(instance) && streamGrandParentAttribute == application)
                            {
                                #region BecauseStreamTypeisComplete
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (!hasInstance && parentNode == "ApplicationInstance" && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                #region SuchStream
                                this.ParseThisArgument(xmlReader, currentNode);
                                #endregion
                            }
                            else if (parentNode == "Player" && playerAttribute == streamType && streamAttribute == app && streamParentAttribute == instance && streamGrandParentAttribute == application)
                            {
                                if (currentNode.ToUpper() == "CONNECTIONSCURRENT")
                                {
                                    this.CurrentListeners = xmlReader.Value;
                                }
                            }
                            break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Adds the current listener.
        /// </summary>
        private void AddCurrentListener()
        {
            // Clearing the pending fields after each add means the next matching Stream starts
            // without leftovers.
            Listener currentListener = new Listener { IpAddress = this.currentIPAddress, UserAgent = this.currentUserAgent, ConnectTime = this.currentConnectTime };
            this.ServerListeners.Add(currentListener);
            this.currentIPAddress = this.currentUserAgent = this.currentConnectTime = string.Empty;
        }

        /// <summary>
        /// Records one child of a matching Stream by case-insensitive element name; unknown names
        /// are ignored.
        /// </summary>
        private void ParseCurrentListeners(XmlTextReader xmlReader, string currentNode)
        {
            switch (currentNode.ToUpper())
            {
                case "IPADDR":
                    this.currentIPAddress = xmlReader.Value;
                    break;
                case "AGENT":
                    this.currentUserAgent = xmlReader.Value;
                    break;
                case "TYPE":
                    this.currentStreamType = xmlReader.Value;
                    break;
                case "CONNECTTIMESECONDS":
                    #region ConnectTimeInMemoryNeeded
                    // Connect time is cut to whole seconds by keeping the text before the first
                    // separator, so "125.43" and "125,43" both give "125". Plain "125" goes
                    // through Convert.ToInt32 and back. Any other non-numeric text throws, and
                    // ParseXml does not catch it.
                    string connectTimeInSeconds = xmlReader.Value;
                    if (connectTimeInSeconds.IndexOf('.') > -1)
                    {
                        this.currentConnectTime = connectTimeInSeconds.Split('.')[0];
                    }
                    else if (connectTimeInSeconds.IndexOf(',') > -1)
                    {
                        this.currentConnectTime = connectTimeInSeconds.Split(',')[0];
                    }
                    else
                    {
                        this.currentConnectTime = Convert.ToInt32(connectTimeInSeconds).ToString();
                    }

                    #endregion
                    break;
            }
        }
    }
}
