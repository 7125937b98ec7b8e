// Stand-in part of the streaming-server stand-in (StreamingServers): the status pages, each in the format
// its server's client in the project reads, written from the connections the server has at that moment.
//   shoutcast   /admin.cgi?mode=viewxml&pass=...   SHOUTCASTSERVER XML
//   wowza       /connectioncounts, /streamstatus    (Basic login)  XML: one WowzaMediaServer per application,
//               Application per instance, ApplicationInstance per stream, each opened by its <Value> name;
//               connectioncounts also lists each listener as a Stream
//   proxy       /SpaceDogPlayerInfoService.svc/GetClientListJson?MountPointName=&Login=&Password=  JSON
//   windowsmedia has no status page: its mounts answer HEAD/GET
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;

namespace StreamingServers
{
    public static class StatusPages
    {
        /// <summary>The page for path/query, or null when the path is not a status page of this mode.</summary>
        public static string Render(StreamServer server, string path, Dictionary<string, string> query, string authorization, out int status, out string contentType)
        {
            status = 200;
            contentType = "text/xml";
            string value;

            if (server.Mode == "shoutcast" && path == "/admin.cgi")
            {
                if (!query.TryGetValue("pass", out value) || value != server.Password)
                    return Unauthorized(out status);
                return Shoutcast(server);
            }

            if (server.Mode == "wowza" && (path == "/connectioncounts" || path == "/streamstatus"))
            {
                if (authorization != StreamServer.Basic(server.Login, server.Password))
                    return Unauthorized(out status);
                return Wowza(server, path == "/connectioncounts");
            }

            if (server.Mode == "proxy" && path == "/SpaceDogPlayerInfoService.svc/GetClientListJson")
            {
                string login, password;
                query.TryGetValue("Login", out login);
                query.TryGetValue("Password", out password);
                if (login != server.Login || password != server.Password)
                    return Unauthorized(out status);
                query.TryGetValue("MountPointName", out value);
                contentType = "application/json";
                return Proxy(server, "/" + (value ?? string.Empty).Trim('/'));
            }

            return null;
        }

        private static string Unauthorized(out int status)
        {
            status = 401;
            return "Unauthorized";
        }

        private static string Shoutcast(StreamServer server)
        {
            Client source = server.SourceOf("/");
            List<Client> listeners = server.ListenersOf("/");
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" standalone=\"yes\" ?><SHOUTCASTSERVER>");
            Element(xml, "CURRENTLISTENERS", listeners.Count);
            Element(xml, "PEAKLISTENERS", server.Peak);
            Element(xml, "MAXLISTENERS", 100);
            Element(xml, "SERVERGENRE", source != null ? source.Genre : null);
            Element(xml, "SERVERURL", source != null ? source.Url : null);
            Element(xml, "SERVERTITLE", source != null ? source.Name : null);
            Element(xml, "SONGTITLE", null);
            Element(xml, "STREAMSTATUS", source != null ? 1 : 0);
            Element(xml, "CONTENT", source != null ? source.ContentType : null);
            xml.Append("<LISTENERS>");
            foreach (Client listener in listeners)
            {
                xml.Append("<LISTENER>");
                Element(xml, "HOSTNAME", listener.IpAddress);
                Element(xml, "USERAGENT", listener.UserAgent);
                Element(xml, "CONNECTTIME", (int)listener.Seconds);
                xml.Append("</LISTENER>");
            }
            return xml.Append("</LISTENERS></SHOUTCASTSERVER>").ToString();
        }

        /// <summary>A mount /application[/instance[/stream]]: instance defaults to _definst_, stream to the mount's last part.</summary>
        private static string Wowza(StreamServer server, bool withListeners)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?><WowzaStatus>");
            foreach (string application in Distinct(server.Mounts, 0))
            {
                List<string> inApplication = server.Mounts.FindAll(m => Part(m, 0) == application);
                OpenLevel(xml, "WowzaMediaServer", application, server, inApplication);
                foreach (string instance in Distinct(inApplication, 1))
                {
                    List<string> inInstance = inApplication.FindAll(m => Part(m, 1) == instance);
                    OpenLevel(xml, "Application", instance, server, inInstance);
                    foreach (string mount in inInstance)
                    {
                        OpenLevel(xml, "ApplicationInstance", Part(mount, 2), server, new List<string> { mount });
                        foreach (Client listener in withListeners ? server.ListenersOf(mount) : new List<Client>())
                        {
                            xml.Append("<Stream>");
                            Element(xml, "IpAddr", listener.IpAddress);
                            Element(xml, "Agent", listener.UserAgent);
                            Element(xml, "Type", "http");
                            Element(xml, "ConnectTimeSeconds", listener.Seconds.ToString("0.0", CultureInfo.InvariantCulture));
                            xml.Append("</Stream>");
                        }
                        xml.Append("</ApplicationInstance>");
                    }
                    xml.Append("</Application>");
                }
                xml.Append("</WowzaMediaServer>");
            }
            return xml.Append("</WowzaStatus>").ToString();
        }

        private static void OpenLevel(StringBuilder xml, string element, string name, StreamServer server, List<string> mounts)
        {
            int connections = 0;
            bool up = false;
            foreach (string mount in mounts)
            {
                connections += server.ListenersOf(mount).Count;
                up |= server.SourceOf(mount) != null;
            }
            xml.Append("<").Append(element).Append(">");
            Element(xml, "Value", name);
            Element(xml, "ServerUp", up ? bool.TrueString : bool.FalseString);
            Element(xml, "TotalConnections", connections);
        }

        private static string Part(string mount, int index)
        {
            string[] parts = mount.Trim('/').Split('/');
            if (index < parts.Length)
                return parts[index];
            return index == 1 ? "_definst_" : parts[parts.Length - 1];
        }

        private static List<string> Distinct(List<string> mounts, int index)
        {
            List<string> names = new List<string>();
            foreach (string mount in mounts)
            {
                if (!names.Contains(Part(mount, index)))
                    names.Add(Part(mount, index));
            }
            return names;
        }

        private static string Proxy(StreamServer server, string mount)
        {
            Client source = server.SourceOf(mount);
            List<Client> listeners = server.ListenersOf(mount);
            List<object> users = new List<object>();
            foreach (Client listener in listeners)
                users.Add(new { ConnectTime = ((int)listener.Seconds).ToString(CultureInfo.InvariantCulture), IpAddress = listener.IpAddress, UserAgent = listener.UserAgent });

            // State: 3 up, 2 down (the proxy's ServerState numbers).
            return new JavaScriptSerializer().Serialize(new
            {
                Name = source != null ? source.Name : mount,
                State = source != null ? 3 : 2,
                ConcurrentUsers = listeners.Count,
                Users = users
            });
        }

        private static void Element(StringBuilder xml, string name, object value)
        {
            xml.Append("<").Append(name).Append(">");
            if (value != null)
                xml.Append(SecurityElement.Escape(Convert.ToString(value, CultureInfo.InvariantCulture)));
            xml.Append("</").Append(name).Append(">");
        }
    }
}
