// Stand-in part of the streaming-server stand-in (StreamingServers): the loopback server itself. It keeps
// the sources and listeners really connected, relays each source's bytes to its mount's listeners, and
// answers status requests through StatusPages from those connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StreamingServers
{
    public class StreamServer
    {
        private readonly object sync = new object();
        private readonly List<Client> sources = new List<Client>();
        private readonly List<Client> listeners = new List<Client>();
        private readonly List<string> mounts = new List<string>();
        private int peak;

        public StreamServer(string mode, int port, string password, string login)
        {
            Mode = mode;
            Port = port;
            Password = password;
            Login = login;
        }

        public string Mode { get; private set; }
        public int Port { get; private set; }
        public string Password { get; private set; }
        public string Login { get; private set; }

        public void Start()
        {
            Listen(Port, HandleHttp);
            if (Mode == "shoutcast")
                Listen(Port + 1, HandleShoutcastSource);
            if (Mode == "wowza" && Port != 8086)
                Listen(8086, HandleHttp);
        }

        /// <summary>Mounts a source has ever sent to (a mount whose source left stays, reported down).</summary>
        public List<string> Mounts
        {
            get { lock (sync) return new List<string>(mounts); }
        }

        public int Peak
        {
            get { lock (sync) return peak; }
        }

        public Client SourceOf(string mount)
        {
            lock (sync) return sources.Find(s => s.Mount == mount);
        }

        public List<Client> ListenersOf(string mount)
        {
            lock (sync) return listeners.FindAll(l => l.Mount == mount);
        }

        private void Listen(int port, Action<TcpClient> handler)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient connection = listener.AcceptTcpClient();
                    Thread serve = new Thread(() => Serve(connection, handler));
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        private void Serve(TcpClient connection, Action<TcpClient> handler)
        {
            try
            {
                handler(connection);
            }
            catch (Exception)
            {
                // the peer hung up
            }
            finally
            {
                lock (sync)
                {
                    sources.RemoveAll(c => c.Connection == connection);
                    listeners.RemoveAll(c => c.Connection == connection);
                }
                connection.Close();
            }
        }

        private void HandleHttp(TcpClient connection)
        {
            NetworkStream stream = connection.GetStream();
            string requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine))
                return;

            Dictionary<string, string> headers = ReadHeaders(stream);
            string[] parts = requestLine.Split(' ');
            string method = parts[0].ToUpperInvariant();
            string target = parts.Length > 1 ? parts[1] : "/";
            string path = Uri.UnescapeDataString(target.Split('?')[0]);
            Dictionary<string, string> query = ParseQuery(target);

            if (method == "PUT" || method == "SOURCE")
            {
                if (Header(headers, "authorization") != Basic("source", Password))
                {
                    Write(stream, "HTTP/1.0 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"source\"\r\n\r\n");
                    return;
                }

                Client added = AddSource(connection, path, headers);
                Write(stream, "HTTP/1.0 200 OK\r\n\r\n");
                Relay(added);
                return;
            }

            int status;
            string contentType;
            string page = StatusPages.Render(this, path, query, Header(headers, "authorization"), out status, out contentType);
            if (page != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(page);
                Write(stream, string.Format("HTTP/1.0 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\n{4}\r\n",
                    status, status == 200 ? "OK" : "Unauthorized", contentType, body.Length,
                    status == 401 ? "WWW-Authenticate: Basic realm=\"status\"\r\n" : string.Empty));
                if (method != "HEAD")
                    stream.Write(body, 0, body.Length);
                return;
            }

            string mount = Mode == "shoutcast" ? "/" : path;
            Client source = SourceOf(mount);
            if (source == null)
            {
                Write(stream, "HTTP/1.0 404 Not Found\r\nContent-Length: 0\r\n\r\n");
                return;
            }

            if (method != "HEAD")
            {
                Client listener = new Client(connection, mount, Header(headers, "user-agent"));
                lock (sync)
                {
                    listeners.Add(listener);
                    peak = Math.Max(peak, listeners.FindAll(l => l.Mount == mount).Count);
                }
            }

            Write(stream, string.Format("HTTP/1.0 200 OK\r\nContent-Type: {0}\r\nicy-name: {1}\r\n\r\n",
                source.ContentType ?? "application/octet-stream", source.Name));
            if (method == "HEAD")
                return;

            // The listener stays until it hangs up.
            byte[] buffer = new byte[1024];
            while (stream.Read(buffer, 0, buffer.Length) > 0)
            {
            }
        }

        /// <summary>Shoutcast's source protocol: the password on a line, "OK2", the icy headers, then the stream.</summary>
        private void HandleShoutcastSource(TcpClient connection)
        {
            NetworkStream stream = connection.GetStream();
            if (ReadLine(stream) != Password)
            {
                Write(stream, "invalid password\r\n");
                return;
            }

            Write(stream, "OK2\r\nicy-caps:11\r\n\r\n");
            Relay(AddSource(connection, "/", ReadHeaders(stream)));
        }

        private Client AddSource(TcpClient connection, string mount, Dictionary<string, string> headers)
        {
            Client source = new Client(connection, mount, Header(headers, "user-agent"));
            source.Name = Header(headers, "icy-name") ?? Header(headers, "ice-name");
            source.Genre = Header(headers, "icy-genre") ?? Header(headers, "ice-genre");
            source.Url = Header(headers, "icy-url") ?? Header(headers, "ice-url");
            source.ContentType = Header(headers, "content-type");
            lock (sync)
            {
                sources.RemoveAll(s => s.Mount == mount);
                sources.Add(source);
                if (!mounts.Contains(mount))
                    mounts.Add(mount);
            }
            return source;
        }

        private void Relay(Client source)
        {
            NetworkStream input = source.Connection.GetStream();
            byte[] buffer = new byte[4096];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                foreach (Client listener in ListenersOf(source.Mount))
                {
                    try
                    {
                        listener.Connection.SendTimeout = 2000;
                        listener.Connection.GetStream().Write(buffer, 0, read);
                    }
                    catch (Exception)
                    {
                        listener.Connection.Close();
                    }
                }
            }
        }

        public static string Basic(string user, string password)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
        }

        private static string Header(Dictionary<string, string> headers, string name)
        {
            string value;
            return headers.TryGetValue(name, out value) ? value : null;
        }

        private static Dictionary<string, string> ParseQuery(string target)
        {
            Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int mark = target.IndexOf('?');
            if (mark < 0)
                return query;

            foreach (string pair in target.Substring(mark + 1).Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    query[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
            }
            return query;
        }

        private static Dictionary<string, string> ReadHeaders(Stream stream)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string line;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return headers;
        }

        /// <summary>Reads one CRLF- or LF-ended line byte by byte, so nothing after it is consumed.</summary>
        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
