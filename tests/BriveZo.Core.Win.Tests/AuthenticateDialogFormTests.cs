using System.Windows.Forms;
using BriveZo.Core.Win.Controls;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class AuthenticateDialogFormTests
	{
		[Fact]
		public void WrongPasswordKeepsTheDialogOpenUntilTheRightOne()
		{
			int tries = 0;
			var dialog = new AuthenticateDialogForm("radio", "s3cret");

			var result = FormDriver.ShowDialog(dialog, form =>
			{
				var password = FormDriver.Find<TextBox>(form, "PasswordTextEdit");
				if (tries > 0)
				{
					Assert.Equal(string.Empty, password.Text);
					Assert.NotEqual(string.Empty, FormDriver.Find<Label>(form, "MessageLabel").Text);
				}
				FormDriver.Find<TextBox>(form, "UserNameTextEdit").Text = "radio";
				password.Text = tries++ == 0 ? "guess" : "s3cret";
				FormDriver.Find<Button>(form, "OkButton").PerformClick();
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(2, tries);
		}
	}
}
