/*
 * Chooses the IStreamingServer implementation from the server's Type, runs one operation on it,
 * and fetches page text for the parsers. LoadServerInfo is the main pipeline: the chosen server
 * builds its URIs, GetPageText downloads each one, and ParseXml turns the texts into properties
 * and listeners, which LoadStreamInfo converts to a StreamInfo. Each call creates a fresh server
 * object, so no parsed state carries over between calls. SetAllowUnsafeHeaderParsing changes a
 * framework setting by reflection; the server classes call it before their own status requests.
 */
using BriveZo.Business.Domain;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;


namespace BriveZo.Business.Parsing.Server
{
    public class ServerHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ServerHelper));

        /// <summary>
        /// An unrecognized type throws before any network call; the status comes entirely from the
        /// chosen implementation.
        /// </summary>
        public static Domain.ServerStatus GetServerStatus(Domain.Server server)
        {
            IStreamingServer streamingServer = null;

            switch (server.Type)
            {
                case ServerTypes.Icecast:
                    streamingServer = new IceCastServer();
                    break;
                case ServerTypes.Shoutcast:
                    streamingServer = new ShoutcastServer();
                    break;
                case ServerTypes.WowzaMediaServer:
                      streamingServer = new WowzaMediaServer();
                      break;
                case ServerTypes.WindowsMedia:
                    streamingServer = new WindowsMediaServer();
                    break;
                case ServerTypes.BriveZoProxy:
                    streamingServer = new BriveZoProxyServer();
                    break;
                default:
                    throw new Exception(string.Format("Type {0} is not supported", server.Type));
            }


            ServerStatus status = streamingServer.GetServerStatus(server);
            return status;
        }


        public static string GetStreamUrl(Domain.Server server)
        {
            IStreamingServer streamingServer = null;

            switch (server.Type)
            {
                case ServerTypes.Icecast:
                    streamingServer = new IceCastServer();
                    break;
                case ServerTypes.Shoutcast:
                    streamingServer = new ShoutcastServer();
                    break;
                case ServerTypes.WowzaMediaServer:
                    streamingServer = new WowzaMediaServer();
                    break;
                case ServerTypes.WindowsMedia:
                    streamingServer = new WindowsMediaServer();
                    break;
                case ServerTypes.BriveZoProxy:
                    streamingServer = new BriveZoProxyServer();
                    break;
                default:
                    throw new Exception(string.Format("Type {0} is not supported", server.Type));
            }


            return streamingServer.GetStreamUrl(server);
        }

        /// <summary>
        /// Only Shoutcast servers are routed here; every other type throws.
        /// </summary>
        public static string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker)
        {
            IStreamingServer streamingServer = null;

            switch (server.Type)
            {
                case ServerTypes.Shoutcast:
                    streamingServer = new ShoutcastServer();
                    break;
                default:
                    throw new Exception(string.Format("Type {0} is not supported", server.Type));
            }

            return streamingServer.DownloadLogFromAdminPage(server, logFilesFolder, worker);

        }

        public static IStreamingServer LoadServerInfo(Domain.Server server)
        {
            IStreamingServer streamingServer = null;

            switch (server.Type)
            {
                case ServerTypes.Icecast :
                    streamingServer = new IceCastServer();
                    break;
                case ServerTypes.Shoutcast :
                    streamingServer = new ShoutcastServer();
                    break;
                case ServerTypes.WowzaMediaServer:
                    streamingServer = new WowzaMediaServer();
                    break;
                case ServerTypes.WindowsMedia:
                    streamingServer = new WindowsMediaServer();
                    break;
                case ServerTypes.BriveZoProxy:
                    streamingServer = new BriveZoProxyServer();
                    break;
                default:
                    throw new Exception(string.Format( "Type {0} is not supported", server.Type));
            }

           // GetPageText may return fewer texts than there are URIs, with failed ones simply
           // missing, so positions can shift. For Icecast, a failed stats fetch makes the
           // listclients text the first entry.
           List<Uri> uris = streamingServer.GetXmlUri(server);
           List<string> contents = GetPageText(uris, streamingServer, server);
           
           // ParseXml is skipped when nothing was fetched, except for WindowsMedia, whose ParseXml
           // is still called with an empty list.
           if (contents.Count > 0 || server.Type == ServerTypes.WindowsMedia)
             streamingServer.ParseXml(contents);

            // Returned even when nothing was parsed, in which case its properties keep their
            // defaults.
            return streamingServer;
        }

        public static StreamInfo LoadStreamInfo(Domain.Server server)
        {
            IStreamingServer streamingServer = LoadServerInfo(server);
            StreamInfo info = StreamInfo.FromStreamingServer(streamingServer);

            return info;
        }

        /// <summary>
        /// Downloads each URI in order and returns the bodies that succeeded; every failure is
        /// logged and skipped, never thrown.
        /// </summary>
        public static List<string> GetPageText(List<Uri> uris, IStreamingServer streamingServer, Domain.Server server )
        {
            List<string> pages = new List<string>();

            foreach (Uri uri in uris)
            {
                try
                {
 
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);

                    // Servers that report HTTPRequest authentication send the configured login and
                    // password as request credentials.
                    if (streamingServer.AuthenticationMode == Enums.ServerAuthenticationModes.HTTPRequest)
                    {
                        request.Credentials = new NetworkCredential(server.Login, server.Password);
                    }

                    request.UserAgent = @"Mozilla/4.0";
                    // 15000 ms per request, so two unreachable URIs can take about 30 seconds in
                    // total.
                    request.Timeout = 15000;

                    // GetLeftPart(UriPartial.Path) drops the query string, so only scheme, host,
                    // port and path are logged.
                    log.DebugFormat("Uri to retrieve: {0}", uri.GetLeftPart(UriPartial.Path));
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                pages.Add(reader.ReadToEnd());
                                reader.Close();
                            }
                            response.Close();
                        }
                    }
                }
                catch(WebException ex)
                {
                    // When there is no HTTP response, for example on a timeout or refused
                    // connection, only the message is logged.
                    if (!(ex.Response is HttpWebResponse))
                    {
                        log.Error("Connection Error: " + ex.Message, ex);
                        continue;
                    }

                    HttpWebResponse response = ex.Response as HttpWebResponse;

                    // A 401 is logged with its URL, which separates credential problems from other
                    // HTTP errors; the error response is closed in either case.
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                        log.Error(string.Format("Unauthorized for url {0} : {1}", uri.GetLeftPart(UriPartial.Path), ex.Message), ex);
                    else
                        log.Error("Connection Error: " + ex.Message, ex);

                    response.Close();
                    continue;
                }
                catch (Exception ex)
                {
                     log.Error("Connection Error: " + ex.Message, ex);
                     continue;
                }
            }
            
            // Every fetched body is written in full to the debug log.
            foreach (string content in pages)
            {
                log.Debug(content);
            }

            return pages;
        }

        #region Methods

        /// <summary>
        /// Reads the framework's internal static settings section by reflection and sets its
        /// private useUnsafeHeaderParsing field to true. HttpWebRequest then accepts response
        /// headers that break strict HTTP rules. Returns true only when every lookup succeeded and
        /// the field was set; otherwise false. The setting lives on a static instance, so it stays
        /// in effect for later requests in the application domain.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class
            Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (aNetAssembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created allready the property will create it for us.
                    object anInstance = aSettingsType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            // The field's value before and after the change is written to the
                            // console.
                            Console.WriteLine(aUseUnsafeHeaderParsing.GetValue(anInstance).ToString());
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            Console.WriteLine(aUseUnsafeHeaderParsing.GetValue(anInstance).ToString());
                            return true;
                        }
                    }
                }
            }
            return false;

        }
        #endregion

    }
}
