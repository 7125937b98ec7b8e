using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	[Collection("database")]
	public class SetPositionDialogTests : IDisposable
	{
		private readonly LocalDatabase db;
		private readonly string directory = Path.Combine(Path.GetTempPath(), "brivezo-logs-" + Guid.NewGuid().ToString("N"));

		public SetPositionDialogTests(LocalDatabase db)
		{
			this.db = db;
			Directory.CreateDirectory(directory);
			File.WriteAllText(Path.Combine(directory, "access.log"),
				"127.0.0.1 - - [18/Dec/2026:10:00:00 +0000] \"GET /live HTTP/1.1\" 200 1000 \"-\" \"Player/1.0\" 60\n" +
				"127.0.0.2 - - [18/Dec/2026:10:05:00 +0000] \"GET /live HTTP/1.1\" 200 2000 \"-\" \"Player/1.0\" 120\n");
		}

		[Fact]
		public void ALogsPositionIsSetFromItsStream()
		{
			var profile = new Profile { Company = "South" };
			var program = new MediaProgram { Name = "Evening", Profile = profile };
			profile.MediaPrograms.Add(program);
			var server = new Server { Name = "Main", Type = ServerTypes.Icecast, MediaProgram = program };
			program.Servers.Add(server);
			var log = new Log { Filename = "access.log", Directory = directory, Server = server };
			server.Logs.Add(log);
			Profile.UpdateWithSmtpSettings(profile);
			MediaProgram.Save(program);
			Server.Save(server);
			Log.Save(log);
			Log.Flush();
			var form = new AddEditStreamForm(server, true);
			var messages = new List<string>();

			User.Drive(form,
				() =>
				{
					User.Find<XtraTabControl>(form, "tabControl").SelectedTabPage = User.Find<XtraTabPage>(form, "tabLogs");
					var logs = User.Find<ListBoxControl>(form, "lstLogs");
					logs.SelectedItem = log;
					User.Click(logs.ContextMenuStrip.Items["positionToolStripMenuItem"]);
					return true;
				},
				// the dialog's names and captions are hidden text (empty here): the user goes by its one spin box and Enter
				User.In<SetPositionDialog>(dialog => User.Later(() => dialog.Controls.OfType<SpinEdit>().Single().Value = 97)),
				() =>
				{
					SetPositionDialog dialog = User.Open<SetPositionDialog>();
					if (dialog.Controls.OfType<SpinEdit>().Single().Value != 97)
						return false;
					// the dialog shows the time of the line at that position, or reports in a message box that it can't
					if (User.Answer("OK", messages)())
						return false;
					User.Click(dialog.AcceptButton);
					return true;
				},
				() =>
				{
					if (User.Open<SetPositionDialog>() != null)
						return false;
					User.Click(User.Find<SimpleButton>(form, "btnCancel"));
					return true;
				});

			Assert.Equal(97L, Convert.ToInt64(db.Scalar("select PrimaryMarkerEnd from StreamLogFile where Id = @p0", log.Id)));
		}

		public void Dispose()
		{
			Directory.Delete(directory, true);
		}
	}
}
