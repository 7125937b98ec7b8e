using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveZo.Core.Win.Controls
{
	/// <summary>
	/// Asks for the user name and password a profile is protected with; closes with OK only when both match.
	/// </summary>
	public partial class AuthenticateDialogForm : XtraForm
	{
		private readonly string expectedUserName;
		private readonly string expectedPassword;

		public AuthenticateDialogForm(string userName, string password)
		{
			InitializeComponent();

			expectedUserName = userName;
			expectedPassword = password;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (UserNameTextEdit.Text == expectedUserName && PasswordTextEdit.Text == expectedPassword)
			{
				DialogResult = DialogResult.OK;
				return;
			}

			MessageLabel.Text = "The user name or the password is wrong.";
			PasswordTextEdit.Text = string.Empty;
			PasswordTextEdit.Focus();
		}
	}
}
