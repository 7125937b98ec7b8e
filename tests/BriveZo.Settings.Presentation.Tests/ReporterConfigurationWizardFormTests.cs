using System;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	[Collection("database")]
	public class ReporterConfigurationWizardFormTests
	{
		private readonly LocalDatabase db;

		public ReporterConfigurationWizardFormTests(LocalDatabase db)
		{
			this.db = db;
		}

		[Fact]
		public void TwoSourceUrlsBecomeTwoStreamsWithTheirHostPortAndMount()
		{
			var profile = new Profile { Company = "West" };
			Profile.UpdateWithSmtpSettings(profile);
			Profile.Flush();
			var form = new ReporterConfigurationWizardForm(profile);

			User.Drive(form,
				() =>
				{
					User.Find<TextBox>(form, "txtbProgramName").Text = "Drive time";
					return User.Next(form, "wizardControl1");
				},
				() =>
				{
					User.Find<TextBox>(form, "txtbServer1").Text = "Main";
					User.Find<TextBox>(form, "txtbUrl1").Text = "http://streams.example:8000/live";
					User.Find<TextBox>(form, "txtbServer2").Text = "Mobile";
					User.Find<TextBox>(form, "txtbUrl2").Text = "http://mobile.example:8010/low?x=1";
					return User.Next(form, "wizardControl1");
				},
				() => User.Find<TextBox>(form, "txtbMount1").Visible && User.Next(form, "wizardControl1"),
				() => User.Find<Control>(form, "memoSummary").Visible && User.Next(form, "wizardControl1"));

			string streams = "select count(*) from Stream s join Channel c on s.ChannelId = c.Id where c.ProfileId = @p0 and c.Name = @p1 and s.Name = @p2 and s.Host = @p3 and s.Port = @p4 and s.Mount = @p5";
			Assert.Equal(1L, Convert.ToInt64(db.Scalar(streams, profile.Id, "Drive time", "Main", "streams.example", 8000, "/live")));
			Assert.Equal(1L, Convert.ToInt64(db.Scalar(streams, profile.Id, "Drive time", "Mobile", "mobile.example", 8010, "/low")));
		}
	}
}
