namespace BriveZo.Reporter.Presentation
{
	partial class QuickStartForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStartForm));
			this.grpActions = new DevExpress.XtraEditors.GroupControl();
			this.btnSetup = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdvanced = new DevExpress.XtraEditors.SimpleButton();
			this.btnKickoff = new DevExpress.XtraEditors.SimpleButton();
			this.btnAutomate = new DevExpress.XtraEditors.SimpleButton();
			this.grpStatus = new DevExpress.XtraEditors.GroupControl();
			this.txtSinceUpdate = new DevExpress.XtraEditors.LabelControl();
			this.txtLastRefreshed = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtChannels = new DevExpress.XtraEditors.LabelControl();
			this.txtServers = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtAutomaticProcessing = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.txtLink = new System.Windows.Forms.LinkLabel();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.grpActions)).BeginInit();
			this.grpActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).BeginInit();
			this.grpStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpActions
			// 
			this.grpActions.Controls.Add(this.btnSetup);
			this.grpActions.Controls.Add(this.btnAdvanced);
			this.grpActions.Controls.Add(this.btnKickoff);
			this.grpActions.Controls.Add(this.btnAutomate);
			resources.ApplyResources(this.grpActions, ResourceStrings.GetString(2007271081));
			this.grpActions.Name = ResourceStrings.GetString(2007271081);
			// 
			// btnSetup
			// 
			this.btnSetup.Image = ImageResources.GetBitmap28();
			resources.ApplyResources(this.btnSetup, ResourceStrings.GetString(2007271050));
			this.btnSetup.Name = ResourceStrings.GetString(2007271050);
			this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Image = ImageResources.GetBitmap07();
			resources.ApplyResources(this.btnAdvanced, ResourceStrings.GetString(2007271144));
			this.btnAdvanced.Name = ResourceStrings.GetString(2007271144);
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// btnKickoff
			// 
			this.btnKickoff.Image = ImageResources.GetBitmap21();
			resources.ApplyResources(this.btnKickoff, ResourceStrings.GetString(2007271112));
			this.btnKickoff.Name = ResourceStrings.GetString(2007271112);
			this.btnKickoff.Click += new System.EventHandler(this.btnKickoff_Click);
			// 
			// btnAutomate
			// 
			this.btnAutomate.Image = ImageResources.GetBitmap17();
			resources.ApplyResources(this.btnAutomate, ResourceStrings.GetString(2007271713));
			this.btnAutomate.Name = ResourceStrings.GetString(2007271713);
			this.btnAutomate.Click += new System.EventHandler(this.btnAutomate_Click);
			// 
			// grpStatus
			// 
			this.grpStatus.Controls.Add(this.txtSinceUpdate);
			this.grpStatus.Controls.Add(this.txtLastRefreshed);
			this.grpStatus.Controls.Add(this.labelControl1);
			this.grpStatus.Controls.Add(this.txtChannels);
			this.grpStatus.Controls.Add(this.txtServers);
			this.grpStatus.Controls.Add(this.labelControl2);
			this.grpStatus.Controls.Add(this.labelControl3);
			this.grpStatus.Controls.Add(this.txtAutomaticProcessing);
			this.grpStatus.Controls.Add(this.labelControl4);
			resources.ApplyResources(this.grpStatus, ResourceStrings.GetString(2007276105));
			this.grpStatus.Name = ResourceStrings.GetString(2007276105);
			// 
			// txtSinceUpdate
			// 
			this.txtSinceUpdate.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
			this.txtSinceUpdate.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.txtSinceUpdate, ResourceStrings.GetString(2007271681));
			this.txtSinceUpdate.Name = ResourceStrings.GetString(2007271681);
			// 
			// txtLastRefreshed
			// 
			this.txtLastRefreshed.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
			this.txtLastRefreshed.Appearance.ForeColor = System.Drawing.Color.Green;
			this.txtLastRefreshed.Appearance.Options.UseFont = true;
			this.txtLastRefreshed.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.txtLastRefreshed, ResourceStrings.GetString(2007271705));
			this.txtLastRefreshed.Name = ResourceStrings.GetString(2007271705);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, ResourceStrings.GetString(2007275146));
			this.labelControl1.Name = ResourceStrings.GetString(2007275146);
			// 
			// txtChannels
			// 
			this.txtChannels.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
			this.txtChannels.Appearance.ForeColor = System.Drawing.Color.Green;
			this.txtChannels.Appearance.Options.UseFont = true;
			this.txtChannels.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.txtChannels, ResourceStrings.GetString(2007271798));
			this.txtChannels.Name = ResourceStrings.GetString(2007271798);
			// 
			// txtServers
			// 
			this.txtServers.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
			this.txtServers.Appearance.ForeColor = System.Drawing.Color.Green;
			this.txtServers.Appearance.Options.UseFont = true;
			this.txtServers.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.txtServers, ResourceStrings.GetString(2007271746));
			this.txtServers.Name = ResourceStrings.GetString(2007271746);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, ResourceStrings.GetString(2007274808));
			this.labelControl2.Name = ResourceStrings.GetString(2007274808);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, ResourceStrings.GetString(2007274848));
			this.labelControl3.Name = ResourceStrings.GetString(2007274848);
			// 
			// txtAutomaticProcessing
			// 
			this.txtAutomaticProcessing.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
			this.txtAutomaticProcessing.Appearance.ForeColor = System.Drawing.Color.Green;
			this.txtAutomaticProcessing.Appearance.Options.UseFont = true;
			this.txtAutomaticProcessing.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.txtAutomaticProcessing, ResourceStrings.GetString(2007271775));
			this.txtAutomaticProcessing.Name = ResourceStrings.GetString(2007271775);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, ResourceStrings.GetString(2007276157));
			this.labelControl4.Name = ResourceStrings.GetString(2007276157);
			// 
			// txtLink
			// 
			resources.ApplyResources(this.txtLink, ResourceStrings.GetString(2007271868));
			this.txtLink.Name = ResourceStrings.GetString(2007271868);
			this.txtLink.TabStop = true;
			this.txtLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.txtLink_LinkClicked);
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = BriveZo.Reporter.Properties.Settings.Default.DocumentationFile;
			// 
			// QuickStartForm
			// 
			resources.ApplyResources(this, ResourceStrings.GetString(2007276658));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpStatus);
			this.Controls.Add(this.txtLink);
			this.Controls.Add(this.grpActions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.helpProvider.SetHelpKeyword(this, resources.GetString(ResourceStrings.GetString(2007271831)));
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject(ResourceStrings.GetString(2007271919)))));
			this.helpProvider.SetHelpString(this, resources.GetString(ResourceStrings.GetString(2007271873)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(2007271902);
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject(ResourceStrings.GetString(2007271477)))));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickStartForm_FormClosing);
			this.Shown += new System.EventHandler(this.QuickStartForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.grpActions)).EndInit();
			this.grpActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpStatus)).EndInit();
			this.grpStatus.ResumeLayout(false);
			this.grpStatus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.GroupControl grpActions;
		private DevExpress.XtraEditors.SimpleButton btnAdvanced;
		private DevExpress.XtraEditors.SimpleButton btnKickoff;
		private DevExpress.XtraEditors.SimpleButton btnAutomate;
		private System.Windows.Forms.LinkLabel txtLink;
		private DevExpress.XtraEditors.GroupControl grpStatus;
		private DevExpress.XtraEditors.LabelControl txtLastRefreshed;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl txtChannels;
		private DevExpress.XtraEditors.LabelControl txtServers;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl txtAutomaticProcessing;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton btnSetup;
		private DevExpress.XtraEditors.LabelControl txtSinceUpdate;
		private System.Windows.Forms.HelpProvider helpProvider;
	}
}
