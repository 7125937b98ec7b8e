using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	public class ConfigurationWizardFormTests
	{
		[Fact]
		public void TwoStreamUrlsBecomeTwoServersWithTheirHostPortAndMount()
		{
			var profile = new Profile { Company = "North" };
			// as the Dashboard opens it: its profile is kept in memory
			var form = new ConfigurationWizardForm(profile, true, false);

			User.Drive(form,
				() =>
				{
					User.Find<TextBox>(form, "txtProgramName").Text = "Morning";
					return User.Next(form, "wcSetup");
				},
				() =>
				{
					User.Find<TextBox>(form, "txtServer1Name").Text = "Main";
					User.Find<TextBox>(form, "txtServer1").Text = "http://streams.example:8000/live";
					User.Find<TextBox>(form, "txtServer2Name").Text = "Mobile";
					User.Find<TextBox>(form, "txtServer2").Text = "http://mobile.example:8010/low?x=1";
					return User.Next(form, "wcSetup");
				},
				() => User.Find<TextBox>(form, "txtServer1Host").Visible && User.Next(form, "wcSetup"),
				() => User.Find<TextBox>(form, "txtServer1UrlView").Visible && User.Next(form, "wcSetup"),
				() => User.Find<Control>(form, "meSummary").Visible && User.Next(form, "wcSetup"));

			MediaProgram program = profile.MediaPrograms.Single();
			Assert.Equal("Morning", program.Name);
			Assert.Equal(new[] { "Main", "Mobile" }, program.Servers.Select(s => s.Name));
			Assert.Equal(new[] { "streams.example", "mobile.example" }, program.Servers.Select(s => s.Host));
			Assert.Equal(new[] { 8000, 8010 }, program.Servers.Select(s => s.Port));
			Assert.Equal(new[] { "/live", "/low" }, program.Servers.Select(s => s.Mount));
			// each source defaults to this machine's standard time zone
			int standard = (int)System.TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;
			Assert.Equal(new[] { standard, standard }, program.Servers.Select(s => s.TimeZone));
		}
	}
}
