using System.IO;
using BriveZo.Business.Domain;
using BriveZo.Business.Utilities;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class FtpDownloadTests
    {
        private static Server FtpServer(int port)
        {
            Server server = new Server();
            server.FtpHost = "127.0.0.1";
            server.FtpPort = port;
            server.FtpLogin = "anonymous";
            server.FtpPassword = "test";
            server.FtpFilename = "/access.log";
            return server;
        }

        [Fact]
        public void ListsTheFilesOfTheServerItIsGiven()
        {
            // the FTP server .ci/ftp-setup starts on 127.0.0.1:2121; nothing listens on port 1
            FtpDownload download = new FtpDownload(FtpServer(1), Path.GetTempPath());

            Assert.Contains("/upload", download.ListServerFiles(FtpServer(2121)));
        }

        [Fact]
        public void AnUploadAddressKeepsAPasswordThatHoldsAColon()
        {
            Assert.Equal("pa:ss", Domain.FtpServer.FromString("ftp://user:pa:ss@127.0.0.1:2121/upload").Password);
        }
    }
}
