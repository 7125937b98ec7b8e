using System;
using System.IO;
using BriveZo.Business.Core.Commands;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class ReferenceDataCommandTests : IDisposable
    {
        // ExtractReferenceDataCommand reads ReferenceData.zip beside the business assembly
        private readonly string zipFile = Path.Combine(Path.GetDirectoryName(typeof(ExtractReferenceDataCommand).Assembly.Location), "ReferenceData.zip");
        private readonly string target = Path.Combine(Path.GetTempPath(), "brivezo-reference-" + Guid.NewGuid().ToString("N"));

        public ReferenceDataCommandTests()
        {
            // the shipped archive stays for the tests that import it
            if (File.Exists(zipFile))
                File.Move(zipFile, zipFile + ".shipped");
        }

        private void WriteZip(string entryName, string content)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
            {
                zip.PutNextEntry(new ZipEntry(entryName));
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(content);
                zip.Write(bytes, 0, bytes.Length);
            }
        }

        [Fact]
        public void ExtractsTheReferenceDataIntoTheTargetFolder()
        {
            WriteZip("Players/Version.txt", "2024.1.1.1");

            var command = ExtractReferenceDataCommand.Create(target).Using(log4net.LogManager.GetLogger(GetType())).Execute();

            Assert.False(command.HasError);
            Assert.Equal("2024.1.1.1", File.ReadAllText(Path.Combine(Path.Combine(target, "Players"), "Version.txt")));
        }

        [Fact]
        public void AnEntryOutsideTheTargetFolderFailsTheCommand()
        {
            WriteZip("../escaped.txt", "x");

            var command = ExtractReferenceDataCommand.Create(target).Execute();

            Assert.True(command.HasError);
            Assert.IsType<IOException>(command.Error);
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(target), "escaped.txt")));
        }

        public void Dispose()
        {
            File.Delete(zipFile);
            if (File.Exists(zipFile + ".shipped"))
                File.Move(zipFile + ".shipped", zipFile);
            if (Directory.Exists(target))
                Directory.Delete(target, true);
        }
    }
}
