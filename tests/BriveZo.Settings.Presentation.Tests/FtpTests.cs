using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	public class FtpTests : IDisposable
	{
		// the FTP server .ci/ftp-setup starts: 127.0.0.1:2121, user brivezo, rooted at /var/lib/brivezo-ftp
		private readonly string logName = "access-" + Guid.NewGuid().ToString("N") + ".log";

		public FtpTests()
		{
			File.WriteAllText(Path.Combine("/var/lib/brivezo-ftp/upload", logName), "127.0.0.1 - - [18/Dec/2026:10:00:00 +0000] \"GET /live\" 200 0\n");
		}

		private static Server NewStream()
		{
			var profile = new Profile { Company = "North" };
			var program = new MediaProgram { Name = "Morning", Profile = profile };
			profile.MediaPrograms.Add(program);
			return new Server { MediaProgram = program };
		}

		[Fact]
		public void FtpSettingsAreTestedAndTheLogPickedOnTheServer()
		{
			var form = new AddEditStreamForm(NewStream(), true);
			var messages = new List<string>();
			string picked = null;

			User.Drive(form,
				() =>
				{
					var tabs = User.Find<XtraTabControl>(form, "tabControl");
					tabs.SelectedTabPage = User.Find<XtraTabPage>(form, "tabFtp");
					User.Find<TextEdit>(form, "txtFtpHost").Text = "127.0.0.1";
					User.Find<SpinEdit>(form, "spinFtpPort").Value = 2121;
					User.Find<TextEdit>(form, "txtLogin").Text = "brivezo";
					User.Find<TextEdit>(form, "txtPassword").Text = "brivezo";
					User.Find<TextEdit>(form, "txtFtpFilename").Text = "/upload/" + logName;
					User.Click(User.Find<SimpleButton>(form, "btnListPendingLogs"));
					return true;
				},
				User.Answer("OK", messages),
				() =>
				{
					User.Click(User.Find<SimpleButton>(form, "btnGetFilename"));
					return true;
				},
				// the picker starts in the collector's pending folder, which this server lacks: the user goes up to the root
				() =>
				{
					FtpPathSelectorForm picker = User.Open<FtpPathSelectorForm>();
					if (picker == null || User.Find<LabelControl>(picker, "lblPath").Text == "/")
						return picker != null;
					PickerShows("..", up => User.Click(User.Find<SimpleButton>(up, "btnOk")));
					return false;
				},
				() => PickerShows("upload/", picker => User.Click(User.Find<SimpleButton>(picker, "btnOk"))),
				() => PickerShows(logName, picker => User.Click(User.Find<SimpleButton>(picker, "btnOk"))),
				() =>
				{
					if (User.Open<FtpPathSelectorForm>() != null)
						return false;
					picked = User.Find<TextEdit>(form, "txtFtpFilename").Text;
					User.Click(User.Find<SimpleButton>(form, "btnCancel"));
					return true;
				});

			Assert.StartsWith("FTP settings are correct", messages[0]);
			Assert.Equal("/upload/" + logName, picked);
		}

		[Fact]
		public void AProfilesRealTimeDataFtpFolderIsPickedOnTheServer()
		{
			var profile = new Profile { Company = "North" };
			// as the Dashboard edits its profile: in memory
			var form = new AddEditProfileForm(profile, false);

			User.Drive(form,
				() =>
				{
					User.Click(User.Find<SimpleButton>(form, "_btnRealTimeFtp"));
					return true;
				},
				User.In<FtpSettingsForm>(settings =>
				{
					User.Find<TextEdit>(settings, "txtFtpHost").Text = "127.0.0.1";
					User.Find<SpinEdit>(settings, "txtFtpPort").Value = 2121;
					User.Find<TextEdit>(settings, "txtFtpUsername").Text = "brivezo";
					User.Find<TextEdit>(settings, "txtFtpPassword").Text = "brivezo";
					User.Click(User.Find<SimpleButton>(settings, "btnFtpPathSelector"));
				}),
				// a folder is picked: the picker lists the folders alone
				() => PickerShows("upload/", picker =>
				{
					Assert.DoesNotContain(logName, User.Find<ListBoxControl>(picker, "lstItems").Items.Cast<string>());
					User.Click(User.Find<SimpleButton>(picker, "btnOk"));
				}),
				() =>
				{
					if (User.Open<FtpPathSelectorForm>() != null)
						return false;
					FtpSettingsForm settings = User.Open<FtpSettingsForm>();
					Assert.Equal("/upload", User.Find<TextEdit>(settings, "txtFtpFile").Text);
					User.Click(User.Find<SimpleButton>(settings, "btnOk"));
					return true;
				},
				() =>
				{
					if (User.Open<FtpSettingsForm>() != null)
						return false;
					User.Click(User.Find<SimpleButton>(form, "_btnOk"));
					return true;
				});

			var target = new Uri(profile.RealTimeDataFtp);
			Assert.Equal("ftp", target.Scheme);
			Assert.Equal("127.0.0.1", target.Host);
			Assert.Equal(2121, target.Port);
			Assert.Equal("brivezo:brivezo", target.UserInfo);
			Assert.Equal("upload", target.AbsolutePath.Trim('/'));
		}

		[Fact]
		public void FtpCredentialsWithAddressCharactersComeBackWhole()
		{
			var form = new FtpSettingsForm(string.Empty);
			User.Drive(form, () =>
			{
				User.Find<TextEdit>(form, "txtFtpHost").Text = "127.0.0.1";
				User.Find<SpinEdit>(form, "txtFtpPort").Value = 21;
				User.Find<TextEdit>(form, "txtFtpUsername").Text = "up@load";
				User.Find<TextEdit>(form, "txtFtpPassword").Text = "p@ss:w%rd";
				User.Click(User.Find<SimpleButton>(form, "btnOk"));
				return true;
			});

			FtpServer upload = FtpServer.FromString(form.FtpSettings);
			Assert.Equal("up@load", upload.Username);
			Assert.Equal("p@ss:w%rd", upload.Password);
			var reopened = new FtpSettingsForm(form.FtpSettings);
			Assert.Equal("p@ss:w%rd", User.Find<TextEdit>(reopened, "txtFtpPassword").Text);
			reopened.Dispose();
		}

		/// <summary>Selects the entry in the open picker once listed, then acts.</summary>
		private static bool PickerShows(string entry, Action<FtpPathSelectorForm> act)
		{
			FtpPathSelectorForm picker = User.Open<FtpPathSelectorForm>();
			if (picker == null)
				return false;
			var list = User.Find<ListBoxControl>(picker, "lstItems");
			if (!list.Items.Contains(entry))
				return false;
			list.SelectedItem = entry;
			act(picker);
			return true;
		}

		public void Dispose()
		{
			File.Delete(Path.Combine("/var/lib/brivezo-ftp/upload", logName));
		}
	}
}
