using System;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Presentation.Forms.ExceptionReporter.View;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ExceptionReporterFormTests
	{
		[Fact]
		public void ShowsTheExceptionTheUserAndTheScreenshotOfTheOpenForm()
		{
			using (var main = new Form { Width = 200, Height = 100 })
			{
				main.Show();
				byte[] screenshot = Application.OpenForms.Get<Form>().TakeScreenshot(ApplicationInfo.ErrorsDirectory);

				using (var form = new ExceptionReporterForm(new InvalidOperationException("boom"), true, screenshot, null, "Ann", "ann@example.org"))
				{
					Control[] found = form.Controls.Find("TxtExceptionInfo", true);
					Assert.Contains("boom", found.Single().Text);
					Assert.Equal("Ann", form.Controls.Find("TxtUserName", true).Single().Text);
					Assert.NotNull(((PictureBox)form.Controls.Find("PictureScreenshot", true).Single()).Image);
					Assert.Equal("Error report", form.Text);
				}
			}
		}
	}
}
