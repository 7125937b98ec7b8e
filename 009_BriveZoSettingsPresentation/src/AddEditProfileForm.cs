using System;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using DevExpress.XtraEditors;

namespace BriveZo.Settings.Presentation
{
	/// <summary>
	/// Edits a profile's name and the FTP target of its real-time data; saves it to the database when asked to persist.
	/// </summary>
	public partial class AddEditProfileForm : XtraForm
	{
		private readonly Profile _profile;
		private readonly bool _persist;
		private string _realTimeDataFtp;

		public AddEditProfileForm(Profile profile, bool persist)
		{
			InitializeComponent();

			_profile = profile;
			_persist = persist;
			_txtName.Text = profile.Company;
			_realTimeDataFtp = profile.RealTimeDataFtp;
			Text = string.IsNullOrEmpty(profile.Company) ? "Add Profile" : "Edit Profile";
		}

		private void _btnRealTimeFtp_Click(object sender, EventArgs e)
		{
			var form = new FtpSettingsForm(_realTimeDataFtp ?? string.Empty);
			form.ShowDialog();
			_realTimeDataFtp = form.FtpSettings;
			form.Dispose();
		}

		private void _btnOk_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_txtName.Text.Trim()))
			{
				_txtName.ErrorText = "Please enter the profile name";
				return;
			}

			_profile.Company = _txtName.Text.Trim();
			_profile.RealTimeDataFtp = _realTimeDataFtp;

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
