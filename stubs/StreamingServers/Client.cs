// Stand-in part of the streaming-server stand-in (StreamingServers): one connected source or listener.
using System;
using System.Net.Sockets;

namespace StreamingServers
{
    public class Client
    {
        public Client(TcpClient connection, string mount, string userAgent)
        {
            Connection = connection;
            Mount = mount;
            UserAgent = userAgent ?? string.Empty;
            IpAddress = ((System.Net.IPEndPoint)connection.Client.RemoteEndPoint).Address.ToString();
            Connected = DateTime.Now;
        }

        public TcpClient Connection { get; private set; }
        public string Mount { get; private set; }
        public string UserAgent { get; private set; }
        public string IpAddress { get; private set; }
        public DateTime Connected { get; private set; }

        /// <summary>Name, genre, url and content type the source announced (icy-*/ice-* headers).</summary>
        public string Name, Genre, Url, ContentType;

        public double Seconds
        {
            get { return (DateTime.Now - Connected).TotalSeconds; }
        }
    }
}
