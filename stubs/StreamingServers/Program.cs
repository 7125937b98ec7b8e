// Stand-in for the streaming servers that are not served here (Shoutcast, Wowza Media Server, Windows Media
// Services) and for the proxy's JSON listener service: one loopback server per run, in the mode given.
//   StreamingServers <shoutcast|wowza|windowsmedia|proxy> <port> [password] [login]
// A source sends to a mount (HTTP PUT/SOURCE to the mount; Shoutcast: its password protocol on port+1),
// listeners GET the mount, and the status page answers, in that server's format, from the connections
// the server really has. It prints "listening" once the ports are open and runs until killed.
using System;
using System.Threading;

namespace StreamingServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: StreamingServers <shoutcast|wowza|windowsmedia|proxy> <port> [password] [login]");
                return 2;
            }

            StreamServer server = new StreamServer(args[0].ToLowerInvariant(), int.Parse(args[1]),
                args.Length > 2 ? args[2] : string.Empty, args.Length > 3 ? args[3] : "admin");
            server.Start();
            Console.WriteLine("listening");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
