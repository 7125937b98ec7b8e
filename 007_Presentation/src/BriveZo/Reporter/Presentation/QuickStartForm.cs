/*
 * Shows a summary of a Profile: its channel and server counts, whether automatic processing is
 * available, and when the last event was processed. Buttons open the configuration wizard or call
 * screens on MainForm. SyncDisplay reads the profile once at construction and again after the
 * wizard closes. Closing through the link also saves a setting that turns this dialog off.
 */
using System;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win.Logging;
using log4net;
using BriveZo.Reporter.Properties;

namespace BriveZo.Reporter.Presentation
{
	public partial class QuickStartForm : DevExpress.XtraEditors.XtraForm
	{
		#region [ Private members/constructor ]

		private readonly ILog _log = LogManager.GetLogger(typeof(QuickStartForm));
		private readonly MainForm _mainForm;
		private readonly Profile _profile;

		public QuickStartForm(Profile profile, MainForm mainForm)
		{
			_mainForm = mainForm;
			_profile = profile;
			
			InitializeComponent();
			// SyncDisplay writes to labels that InitializeComponent creates, so it must run after
			// it.
			SyncDisplay();
		}

		#endregion

		#region [ Methods ]

		/// <summary>
		/// Synchronizes the current UI display with the current state of the appplication.
		/// </summary>
		private void SyncDisplay()
		{
			// Channels
			txtChannels.Text = _profile.ChannelCount.ToString();
			// Colour is only set when the count is zero; otherwise the label keeps the colour it
			// already has.
			if (_profile.ChannelCount == 0) txtChannels.ForeColor = System.Drawing.Color.Red;

			// Servers
			var serverCount = _profile.ServerCount;
			txtServers.Text = serverCount.ToString();
			if (serverCount == 0) txtServers.ForeColor = System.Drawing.Color.Red;

			// Automatic processing
			txtAutomaticProcessing.Text = (_profile.AutomaticProcessingAvailable) ? "Enabled" : "Not enabled";

			// Last Update
			if (_profile.LastEvent == null)
			{
				txtLastRefreshed.ForeColor = System.Drawing.Color.Red;
				txtLastRefreshed.Text = "No events have been processed";
			}
			else
			{
				txtLastRefreshed.Text = _profile.LastEvent.Value.ToString();
				// Events older than 7 days turn both labels red, and events older than 1 day turn
				// them orange. For example, an event 3 days ago is not before Now minus 7 days but
				// is before Now minus 1 day, so it shows orange.
				if (_profile.LastEvent < DateTime.Now.AddDays(-7)) 
				{
					txtLastRefreshed.ForeColor = txtSinceUpdate.ForeColor = System.Drawing.Color.Red;
				}
				else if (_profile.LastEvent < DateTime.Now.AddDays(-1)) 
				{
					txtLastRefreshed.ForeColor = txtSinceUpdate.ForeColor = System.Drawing.Color.Orange;
				}

				// The span is shown as whole components, so 1 day and 2.5 hours displays as 1 day,
				// 2 hours and 30 minutes.
				var whenSinceUpdate = DateTime.Now - _profile.LastEvent.Value;
				txtSinceUpdate.Text = string.Format(
					"- {0} Day(s) - {1} Hour(s) - {2} Minute(s)",
					whenSinceUpdate.Days, whenSinceUpdate.Hours, whenSinceUpdate.Minutes);
			}

			// Buttons
			btnAutomate.Enabled = _profile.AutomaticProcessingAvailable;
			// Import and audience extract both need at least one server, while automation needs
			// processing to be available.
			btnKickoff.Enabled 
				= btnAdvanced.Enabled = serverCount > 0;		
	
		}

		#endregion

		#region [ Events]

	
		private void btnSetup_Click(object sender, EventArgs e)
		{
			using (var wizard = new BriveZo.Settings.Presentation.ReporterConfigurationWizardForm(_profile))
			{
				wizard.ShowDialog();
			}
			// The wizard is modal, so this re-read happens only after it returns, and the labels
			// then reflect the profile as it stands.
			SyncDisplay();
		}

		private void btnAutomate_Click(object sender, EventArgs e)
		{
			_mainForm.ShowProcessLogFiles();
		}

		private void btnKickoff_Click(object sender, EventArgs e)
		{
			_mainForm.ShowImportUsageData();
		}

		private void btnAdvanced_Click(object sender, EventArgs e)
		{
			_mainForm.ShowAudienceExtract();
		}

		private void txtLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The flag is saved before Close so that the opt-out persists beyond this session.
			Properties.Settings.Default.DisableQuickStartDialog = true;
			Properties.Settings.Default.Save();
			Close();
		}

		private void QuickStartForm_Shown(object sender, EventArgs e)
		{
			NorlaTiaHelper.LogUsageAsync("ShowQuickStartForm", GetType().ToString());
		}

		private void QuickStartForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			NorlaTiaHelper.LogUsageAsync(ResourceStrings.GetString(2007273601), GetType().ToString());
		}

		#endregion
	}
}
