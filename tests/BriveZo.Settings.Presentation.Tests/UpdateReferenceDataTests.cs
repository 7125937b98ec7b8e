using System;
using System.IO;
using System.Windows.Forms;
using BriveZo.Business.Core.Commands;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	public class UpdateReferenceDataTests : IDisposable
	{
		// ExtractReferenceDataCommand reads ReferenceData.zip beside the business assembly
		private readonly string zipFile = Path.Combine(Path.GetDirectoryName(typeof(ExtractReferenceDataCommand).Assembly.Location), "ReferenceData.zip");
		private readonly string target = Path.Combine(Path.GetTempPath(), "brivezo-update-" + Guid.NewGuid().ToString("N"));

		[Fact]
		public void ReExtractsTheArchiveAndClosesWhenDone()
		{
			using (var zip = new ZipOutputStream(File.Create(zipFile)))
			{
				zip.PutNextEntry(new ZipEntry("Version.txt"));
				var bytes = System.Text.Encoding.ASCII.GetBytes("2024.2.0.0");
				zip.Write(bytes, 0, bytes.Length);
			}

			// as the Dashboard opens it when its reference data is older than the server's
			var result = new UpdateReferenceData(target, true, false).ShowDialog();

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("2024.2.0.0", File.ReadAllText(Path.Combine(target, "Version.txt")));
		}

		public void Dispose()
		{
			File.Delete(zipFile);
			if (Directory.Exists(target))
				Directory.Delete(target, true);
		}
	}
}
