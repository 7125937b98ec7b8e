using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Business.Parsing.Server;
using Xunit;

namespace BriveZo.Business.Tests
{
    /// <summary>
    /// Live status against servers on this machine: Icecast is Debian's icecast2, which .ci/icecast-setup
    /// starts on 127.0.0.1:18000; Shoutcast, Wowza, Windows Media and the proxy service are the
    /// StreamingServers stand-in, started here. Sources and listeners are made here over loopback.
    /// </summary>
    public class LiveStatusTests : IDisposable
    {
        private readonly List<Process> processes = new List<Process>();
        private readonly List<TcpClient> connections = new List<TcpClient>();
        private readonly string locations = Path.GetTempFileName();
        private volatile bool stopped;

        [Theory]
        [InlineData(ServerTypes.Icecast)]
        [InlineData(ServerTypes.Shoutcast)]
        [InlineData(ServerTypes.WowzaMediaServer)]
        [InlineData(ServerTypes.BriveZoProxy)]
        public void RealTimeDataHoldsTheGeolocatedListenersOfAServerThatIsUp(ServerTypes type)
        {
            Server server = StartServer(type, "/live");
            Source(server);
            Listen(server, "PlayerOne/1.0");
            Listen(server, "PlayerTwo/2.0");
            File.WriteAllText(locations, "<locations><range from=\"127.0.0.0\" to=\"127.255.255.255\" country=\"AU\" name=\"Australia\" city=\"Sydney\"/></locations>");
            RealTimeData data = new RealTimeData { Mode = RealTimeMode.Live };

            RealTimeManager.FillRealTimeDataAndGeolocateSessions(new Profile(), data, new List<Server> { server }, RealTimeMode.Live, 0, null,
                new GeoLocator(new LookupService(locations, LookupService.GEOIP_STANDARD)), TimeSpan.FromHours(1), 3600);

            Assert.Equal(ServerState.Up, data.LastStatuses[0].State);
            Assert.Equal(2, data.LastStatuses[0].CurrentUsers);
            Assert.Equal(new[] { "PlayerOne/1.0", "PlayerTwo/2.0" }, data.ActiveSessions.Select(s => s.Player.Tag).OrderBy(t => t));
            Assert.All(data.ActiveSessions, s => Assert.Equal("AU/Sydney", s.CountryCode + "/" + s.CityName));
        }

        [Fact]
        public void WindowsMediaStreamTestFindsItUpWhileItsPublishingPointHasASource()
        {
            Server server = StartServer(ServerTypes.WindowsMedia, "/live");
            Source(server);

            Assert.Equal(ServerState.Up, ServerHelper.LoadStreamInfo(server).State);
        }

        [Theory]
        [InlineData(ServerTypes.Icecast)]
        [InlineData(ServerTypes.Shoutcast)]
        [InlineData(ServerTypes.WindowsMedia)]
        [InlineData(ServerTypes.BriveZoProxy)]
        public void AServerWithoutSourceIsDownAndOneNotAnsweringUnreachable(ServerTypes type)
        {
            Server server = StartServer(type, "/nosource");
            Assert.Equal(ServerState.Down, ServerHelper.GetServerStatus(server).State);

            server.Port = FreePort();
            Assert.Equal(ServerState.Unreachable, ServerHelper.GetServerStatus(server).State);
        }

        [Fact]
        public void AnIcecastMountWithoutAWebsiteKeepsItsOwnStatusBesideOneWithIt()
        {
            Server server = StartServer(ServerTypes.Icecast, "/live");
            Source(server);
            Source(StartServer(ServerTypes.Icecast, "/other"), "Ice-Url: http://other.example/\r\n");

            ServerStatus status = ServerHelper.GetServerStatus(server);

            Assert.Equal(ServerState.Up, status.State);
            Assert.Null(status.Website);
        }

        private Server StartServer(ServerTypes type, string mount)
        {
            Server server = new Server();
            server.Type = type;
            server.Host = "127.0.0.1";
            server.Mount = mount;
            server.Login = "admin";
            if (type == ServerTypes.Icecast)
            {
                server.Port = 18000;
                server.Password = "brivezo-admin";
                return server;
            }

            server.Port = FreePort();
            server.Password = "pw";
            string mode = type == ServerTypes.BriveZoProxy ? "proxy" : type == ServerTypes.WindowsMedia ? "windowsmedia" : type == ServerTypes.Shoutcast ? "shoutcast" : "wowza";
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} pw admin",
                Path.Combine(Path.GetDirectoryName(typeof(LiveStatusTests).Assembly.Location), "StreamingServers.exe"), mode, server.Port));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process process = Process.Start(start);
            processes.Add(process);
            Assert.Equal("listening", process.StandardOutput.ReadLine());
            return server;
        }

        private static int FreePort()
        {
            while (true)
            {
                TcpListener first = new TcpListener(IPAddress.Loopback, 0);
                first.Start();
                int port = ((IPEndPoint)first.LocalEndpoint).Port;
                try
                {
                    TcpListener next = new TcpListener(IPAddress.Loopback, port + 1);
                    next.Start();
                    next.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
                finally
                {
                    first.Stop();
                }
            }
        }

        /// <summary>A source sending a few bytes every 50 ms until the test ends.</summary>
        private void Source(Server server, string headers = "")
        {
            NetworkStream stream;
            if (server.Type == ServerTypes.Shoutcast)
            {
                stream = Connect(server.Port + 1, "pw\r\n");
                Assert.Equal("OK2", ReadLine(stream));
                Send(stream, "icy-name:Test Radio\r\ncontent-type:audio/mpeg\r\n\r\n");
            }
            else
            {
                string password = server.Type == ServerTypes.Icecast ? "brivezo-source" : "pw";
                stream = Connect(server.Port, string.Format("PUT {0} HTTP/1.1\r\nHost: 127.0.0.1\r\nAuthorization: Basic {1}\r\nContent-Type: audio/mpeg\r\nIce-Name: Test Radio\r\n{2}\r\n",
                    server.Mount, Convert.ToBase64String(Encoding.ASCII.GetBytes("source:" + password)), headers));
                Assert.Contains(" 200 ", ReadLine(stream));
            }

            Run(() =>
            {
                byte[] data = new byte[2048];
                while (!stopped)
                {
                    stream.Write(data, 0, data.Length);
                    Thread.Sleep(50);
                }
            });
            Thread.Sleep(200);
        }

        private void Listen(Server server, string userAgent)
        {
            string path = server.Type == ServerTypes.Shoutcast ? "/;" : server.Mount;
            NetworkStream stream = Connect(server.Port, string.Format("GET {0} HTTP/1.0\r\nUser-Agent: {1}\r\n\r\n", path, userAgent));
            Assert.Contains(" 200 ", ReadLine(stream));
            Run(() =>
            {
                byte[] buffer = new byte[4096];
                while (!stopped && stream.Read(buffer, 0, buffer.Length) > 0)
                {
                }
            });
            Thread.Sleep(200);
        }

        private NetworkStream Connect(int port, string request)
        {
            TcpClient client = new TcpClient("127.0.0.1", port);
            connections.Add(client);
            NetworkStream stream = client.GetStream();
            Send(stream, request);
            return stream;
        }

        private static void Send(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        private static void Run(ThreadStart work)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception)
                {
                    // the test ended and closed the connection
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            stopped = true;
            foreach (TcpClient client in connections)
                client.Close();
            foreach (Process process in processes)
            {
                process.Kill();
                process.WaitForExit();
            }
            File.Delete(locations);
        }
    }
}
