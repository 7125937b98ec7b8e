using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Reporter.Presentation;
using BriveZo.Settings.Presentation.Tests;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveZo.Reporter.Tests
{
	public class ImportUsageTests
	{
		[Fact]
		public void ALogFileOfTheChosenServerIsImported()
		{
			Reporter.Connect();
			Profile profile = Profile.CreateProfile("Usage " + Guid.NewGuid().ToString("N").Substring(0, 8));
			var program = new MediaProgram { Name = "Morning" };
			profile.AddMediaProgram(program);
			DomainObject<MediaProgram>.Save(program);
			var server = new Server { Name = "Main", Type = ServerTypes.Shoutcast };
			program.AddServer(server);
			DomainObject<Server>.Save(server);
			DomainObject<Profile>.Flush();
			string file = Path.Combine(Path.GetTempPath(), "brivezo-usage-" + Guid.NewGuid().ToString("N") + ".log");
			File.WriteAllText(file, "<02/05/24@11:00:00> [dest: 10.0.0.7] connection closed (3600 seconds) (UID: 5)[L: 0]{Bytes: 123456}(P: 0)\n");

			var form = new ImportUsageDataForm(profile, null);
			var progress = Reporter.Field<Control>(form, "gridProgressControl");
			var messages = Reporter.Field<Dictionary<string, LabelControl>>(progress, "_messages");
			User.Drive(form,
				() =>
				{
					Reporter.Field<ListBox>(Reporter.Field<Control>(form, "fileSelectorControl"), "_list").Items.Add(file);
					Assert.Same(server, form.SelectedServer());
					Reporter.Call(form, "OnWizardPageCommit", form, EventArgs.Empty);
					return true;
				},
				() =>
				{
					if (Reporter.Field<BackgroundWorker>(form, "backgroundWorker").IsBusy)
						return false;
					form.Close();
					return true;
				});

			Assert.Contains("1 sessions imported", messages["Total"].Text);
		}
	}
}
