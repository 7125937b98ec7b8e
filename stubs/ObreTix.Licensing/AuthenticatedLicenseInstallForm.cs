// Stand-in for ObreTix.Licensing (not served): a plain form that takes a licence key and asks the
// licence server to authenticate it. This stand-in's server refuses every key, so no licence is
// ever returned.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTix.Licensing
{
	public class AuthenticatedLicenseInstallForm : Form
	{
		private readonly TextBox keyTextBox = new TextBox();
		private readonly Label statusLabel = new Label();
		private readonly Button installButton = new Button();
		private readonly Button cancelButton = new Button();
		private string licenseDirectory;
		private AuthenticatedLicense license;

		public AuthenticatedLicenseInstallForm()
		{
			Text = "Install licence";
			ClientSize = new Size(420, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			keyTextBox.SetBounds(12, 12, 396, 22);
			statusLabel.SetBounds(12, 44, 396, 30);
			installButton.SetBounds(200, 84, 100, 26);
			installButton.Text = "Install";
			installButton.Click += OnInstall;
			cancelButton.SetBounds(308, 84, 100, 26);
			cancelButton.Text = "Cancel";
			cancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { keyTextBox, statusLabel, installButton, cancelButton });
		}

		/// <summary>
		/// The licence the server granted for the key the user entered, or null.
		/// </summary>
		public AuthenticatedLicense ShowDialog(string licenseDirectory, string key)
		{
			this.licenseDirectory = licenseDirectory;
			keyTextBox.Text = key ?? string.Empty;
			license = null;
			base.ShowDialog();
			return license;
		}

		private void OnInstall(object sender, EventArgs e)
		{
			AuthenticatedLicenseProvider provider = new AuthenticatedLicenseProvider();
			AuthenticatedLicense found = provider.AuthenticateKey(keyTextBox.Text);
			if (found == null)
			{
				statusLabel.Text = "The licence server refused this key.";
				return;
			}
			provider.InstallLicense(licenseDirectory, found);
			license = found;
			Close();
		}
	}
}
