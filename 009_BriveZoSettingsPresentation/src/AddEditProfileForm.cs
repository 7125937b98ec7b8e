using System;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;

namespace BriveZo.Settings.Presentation
{
	/// <summary>
	/// Edits a profile's name; saves it to the database when asked to persist.
	/// </summary>
	public partial class AddEditProfileForm : XtraForm
	{
		private readonly Profile _profile;
		private readonly bool _persist;

		public AddEditProfileForm(Profile profile, bool persist)
		{
			InitializeComponent();

			_profile = profile;
			_persist = persist;
			_txtName.Text = profile.Company;
			Text = string.IsNullOrEmpty(profile.Company) ? "Add Profile" : "Edit Profile";
		}

		private void _btnOk_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_txtName.Text.Trim()))
			{
				_txtName.ErrorText = "Please enter the profile name";
				return;
			}

			_profile.Company = _txtName.Text.Trim();

			if (_persist)
			{
				Profile.UpdateWithSmtpSettings(_profile);
				Profile.Flush();
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
