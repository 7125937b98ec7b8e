/*
 * Shows a tabbed dialog that loads the settings of one Server object into DevExpress editors, lets
 * the user change them, and writes them back on OK. The constructor fills the combos from enums
 * and from the server's profile, then copies each server field into a control. SaveDialogSettings
 * does the reverse and, when the persist flag is set, saves and flushes through
 * DomainObject<Server>. Validating handlers check single fields as focus leaves them, and
 * BtnOk_Click repeats the name, viewer and type checks before saving. Side buttons test the stream
 * or FTP connection and browse FTP files, and a context menu manages the server's log entries.
 */
namespace BriveZo.Settings.Presentation
{
    using log4net;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveZo.Business.Domain;
    using BriveZo.Business.Domain.Base;
    using BriveZo.Business.Utilities;
    using BriveZo.Business.Parsing.Server;
    using BriveZo.Core.Win;
    using BriveZo.Core.Win.Logging;

    /// <summary>
    /// Form for displaying the add/edit stream form
    /// </summary>
    public class AddEditStreamForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared log4net logger for the class. ContextMenu_DeleteLog_Click uses it to record a
        /// failed delete of a local log file without stopping the rest of the delete.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(AddEditStreamForm));

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditStreamForm"/> class
        /// </summary>
        /// <param name="server">The stream to display or edit</param>
        /// <param name="persist">True if the changes are saved to the database</param>
        public AddEditStreamForm(Server server, bool persist)
        {
            // Must run first, because InitializeComponent creates every control and sets the
            // default help keyword "EditStream.htm". The lines below only fill and adjust those
            // controls.
            InitializeComponent();

            // A view-only dialog (persist false) points F1 help at the view topic instead of the
            // edit topic set by the designer code.
            if (!persist)
            {
                this.helpProvider.SetHelpKeyword(this, "ViewStream.htm");
            }

            // Kept so SaveDialogSettings can write the edited values back into this object, and so
            // the log list and the media-program list can be read from it.
            this.Server = server;

            // Add the time zones to the combo
            string[] timeZones = new string[]
            {
                "(GMT-12:00)",
                "(GMT-11:00)",
                "(GMT-10:00)",
                "(GMT-09:00)",
                "(GMT-08:00)",
                "(GMT-07:00)",
                "(GMT-06:00)",
                "(GMT-05:00)",
                "(GMT-04:00)",
                "(GMT-03:30)",
                "(GMT-03:00)",
                "(GMT-02:00)",
                "(GMT-01:00)",
                "(GMT+00:00)",
                "(GMT+01:00)",
                "(GMT+02:00)",
                "(GMT+03:00)",
                "(GMT+03:30)",
                "(GMT+04:00)",
                "(GMT+04:30)",
                "(GMT+05:00)",
                "(GMT+05:30)",
                "(GMT+06:00)",
                "(GMT+07:00)",
                "(GMT+08:00)",
                "(GMT+09:00)",
                "(GMT+09:30)",
                "(GMT+10:00)",
                "(GMT+11:00)",
                "(GMT+12:00)",
                "(GMT+13:00)"
            };
            // The items are these literal strings, so the selected item is a string in the
            // "(GMT±hh:mm)" layout. SaveDialogSettings parses that fixed layout by character
            // position to get the offset back.
            this.cmbTimeZone.Properties.Items.AddRange(timeZones);

            // Select the time zone of the stream
            TimeSpan offset = new TimeSpan(0, this.Server.TimeZone, 0);
            // Server.TimeZone holds minutes from GMT. For a negative offset both Hours and Minutes
            // are negative, so the minus is stripped from each part and the sign comes from
            // TotalMinutes. Example: -210 gives Hours -3 and Minutes -30, which become
            // "GMT-03:30"; 330 gives "GMT+05:30"; 0 gives "GMT+00:00".
            string timeZoneText = string.Format(
                "GMT{0}{1}:{2}",
                offset.TotalMinutes >= 0 ? "+" : "-",
                offset.Hours.ToString().TrimStart('-').PadLeft(2, '0'),
                offset.Minutes.ToString().TrimStart('-').PadLeft(2, '0'));

            // The text is matched as a substring, so "GMT-03:30" finds the item "(GMT-03:30)" even
            // though the item has parentheses. The first match wins.
            for (int i = 0; i < this.cmbTimeZone.Properties.Items.Count; i++)
            {
                if (this.cmbTimeZone.Properties.Items[i].ToString().IndexOf(timeZoneText) > -1)
                {
                    this.cmbTimeZone.SelectedIndex = i;
                    break;
                }
            }

            // An offset with no matching entry leaves nothing selected, for example 345 minutes,
            // which formats as "GMT+05:45". The miss is reported through NorlaTiaHelper and the
            // first entry, "(GMT-12:00)", is selected. Saving without changing it then stores
            // -720.
            if (this.cmbTimeZone.SelectedIndex == -1)
            {
                NorlaTiaHelper.LogUsageAsync("TimeZoneNotFound", string.Format("Time zone not found: {0}", timeZoneText));
                this.cmbTimeZone.SelectedIndex = 0;
            }

            // Add the server types to the combo
            foreach (ServerTypes type in Enum.GetValues(typeof(ServerTypes)))
            {
                // Every ServerTypes value is offered, Unknown included. BtnOk_Click refuses to
                // save while Unknown is selected.
                this.cmbServerType.Properties.Items.Add(type);
            }

            // Add the encoding to the combo
            foreach (StreamEncodings type in Enum.GetValues(typeof(StreamEncodings)))
            {
                this.cmbEncoding.Properties.Items.Add(type);
            }

            // Add the media programs to the combo
            foreach (MediaProgram mp in this.Server.MediaProgram.Profile.MediaPrograms)
            {
                // Only the programs of the current program's profile are listed, so the selection
                // below can find the server's own program among them.
                this.cmbMediaProgram.Properties.Items.Add(mp);
            }

            // List all available player types
            foreach (PlayerTypes type in Enum.GetValues(typeof(PlayerTypes)))
            {
                // The items hold the enum values themselves. The marking loops below and
                // SaveDialogSettings can therefore cast item.Value straight back to PlayerTypes or
                // ServerEventTypes.
                this.checkComboPlayers.Properties.Items.Add(type);
            }

            // List all available event types
            foreach (ServerEventTypes type in Enum.GetValues(typeof(ServerEventTypes)))
            {
                this.checkComboEventTypes.Properties.Items.Add(type);
            }

            // Fill the controls with the settings
            this.txtServerName.Text = this.Server.Name;
            this.chkActive.Checked = this.Server.Active;
            this.spinOverlap.Value = this.Server.OverlapsTolerance;
            this.chkCheckExistingSessions.Checked = this.Server.CheckForExistingSessionsAtParsing;
            this.chkCalculatePeaks.Checked = this.Server.CalculatePeaksAtParsing;
            this.chkMonitorSpecific.Checked = this.Server.Monitor;
            // Set explicitly because CheckedChanged fires only when the value changes. When
            // Monitor is false the checkbox keeps its default, and
            // ChkMonitorSpecific_CheckedChanged would never run to disable the group.
            this.groupSessions.Enabled = this.chkMonitorSpecific.Checked;
            this.txtNotifyEmail.Text = this.Server.NotifyEmail;
            this.txtNotifyPage.Text = this.Server.NotifyUrl;
            this.chkNotifyLoadProblem.Checked = this.Server.NotifyLoadProblem;
            this.spinLoadThreshold.Value = Convert.ToDecimal(this.Server.LoadThreshold);
            // Same reason as the sessions group: an unchanged checkbox raises no CheckedChanged,
            // so the spin's enabled state must be set here.
            this.spinLoadThreshold.Enabled = this.chkNotifyLoadProblem.Checked;
            this.spinReachThreshold.Value = Convert.ToDecimal(this.Server.ReachThreshold);
            this.chkGroupNotifications.Checked = this.Server.GroupNotifications;

            // A type missing from the list falls back to the first enum entry. The combo starts
            // with no selection, so either assignment changes the index and raises
            // SelectedIndexChanged. That runs CmbServer_SelectedIndexChanged, which enables the
            // login and password boxes for the chosen type.
            if (cmbServerType.Properties.Items.Contains(this.Server.Type))
            {
                this.cmbServerType.SelectedItem = this.Server.Type;
            }
            else
            {
                this.cmbServerType.SelectedIndex = 0;
            }

            this.cmbEncoding.SelectedItem = this.Server.StreamEncoding;
            // A server with no program, or whose program is not in the profile's list, shows the
            // first listed program instead. SaveDialogSettings stores that program if the user
            // leaves it.
            if (this.Server.MediaProgram != null && this.cmbMediaProgram.Properties.Items.Contains(this.Server.MediaProgram))
            {
                this.cmbMediaProgram.SelectedItem = this.Server.MediaProgram;
            }
            else
            {
                this.cmbMediaProgram.SelectedIndex = 0;
            }
            this.txtServerHostName.Text = this.Server.Host;
            this.txtServerPort.Value = this.Server.Port;
            this.txtMountPoint.Text = this.Server.Mount;
            this.txtServerLogin.Text = this.Server.Login;
            this.txtServerPassword.Text = this.Server.Password;
            this.txtMaxViewers.Value = this.Server.MaxViewers;
            this.txtCostPerViewer.Value = this.Server.CostPerViewer;
            this.txtBitRate.Value = this.Server.BitRate;
            // A null Sources value is shown as an empty memo. After a save it is stored as an
            // empty string, not null.
            this.memSources.Text = this.Server.Sources != null ? this.Server.Sources : string.Empty;
            // A server with no geolocation setting (null) starts with the box checked.
            // SaveDialogSettings then stores true or false, so the value is no longer null after a
            // save.
            this.chkGeolocate.Checked = this.Server.GeolocateAfterParsing.HasValue ? this.Server.GeolocateAfterParsing.Value : true;

            // Mark player types
            IList<PlayerTypes> list = this.Server.IncludedPlayersList;
            // Only items whose value appears in IncludedPlayersList are checked; the rest keep the
            // unchecked state they were added with.
            foreach (CheckedListBoxItem item in this.checkComboPlayers.Properties.Items)
            {
                if (list.Contains((PlayerTypes)item.Value))
                {
                    item.CheckState = CheckState.Checked;
                }
            }

            // Mark event types
            if (!string.IsNullOrEmpty(this.Server.IncludedServerEvents))
            {
                // Reached only when IncludedServerEvents holds text. With null or empty, every
                // event type stays unchecked, and SaveDialogSettings writes back an empty string
                // unless the user checks some.
                IList<ServerEventTypes> list2 = this.Server.IncludedServerEventsList;
                foreach (CheckedListBoxItem item in this.checkComboEventTypes.Properties.Items)
                {
                    if (list2.Contains((ServerEventTypes)item.Value))
                    {
                        item.CheckState = CheckState.Checked;
                    }
                }
            }

            this.txtFtpHost.Text = this.Server.FtpHost;
            this.spinFtpPort.Value = this.Server.FtpPort;
            this.txtLogin.Text = this.Server.FtpLogin;
            this.txtPassword.Text = this.Server.FtpPassword;
            this.txtFtpFilename.Text = this.Server.FtpFilename;
            this.chkFtpEnabled.Checked = this.Server.FtpEnabled;

            // Fill the log list
            this.lstLogs.DataSource = this.Server.Logs;

            // Set focus
            this.txtServerName.Focus();

            // Stored only after all controls are filled; SaveDialogSettings reads it to decide
            // whether to write to the database. In view mode the FTP, Logs, Sources and Sessions
            // tabs are hidden, but their controls still hold the loaded values, so a save writes
            // those back unchanged.
            this.Persist = persist;

            // Is this dialog for viewing or editing?
            if (Persist == false)
            {
                // Hide some tabs
                this.tabFtp.PageVisible = false;
                this.tabLogs.PageVisible = false;
                this.tabSources.PageVisible = false;
                this.tabSessions.PageVisible = false;
            }
            else
            {
                // In edit mode the Connection group is hidden instead, together with host, port,
                // login, password and the Test button. Its controls still feed SaveDialogSettings
                // with the values loaded above.
                this.groupBox1.Visible = false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the changes are saved to the database
        /// </summary>
        private bool Persist { get; set; }

        /// <summary>
        /// Gets or sets the stream being edited
        /// </summary>
        private Server Server { get; set; }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the components created with it, such as
            // the context menu. base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditStreamForm));
            this.lblServerName = new DevExpress.XtraEditors.LabelControl();
            this.txtServerName = new DevExpress.XtraEditors.TextEdit();
            this.cmbMediaProgram = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.cmbServerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblServerType = new DevExpress.XtraEditors.LabelControl();
            this.lblServerEncoding = new DevExpress.XtraEditors.LabelControl();
            this.groupGeneral = new DevExpress.XtraEditors.GroupControl();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.groupServer = new DevExpress.XtraEditors.GroupControl();
            this.txtBitRate = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCostPerViewer = new DevExpress.XtraEditors.SpinEdit();
            this.cmbTimeZone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTimeZone = new DevExpress.XtraEditors.LabelControl();
            this.lblCostPerViewer = new DevExpress.XtraEditors.LabelControl();
            this.txtMaxViewers = new DevExpress.XtraEditors.SpinEdit();
            this.lblBitRate = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxViewers = new DevExpress.XtraEditors.LabelControl();
            this.txtMountPoint = new DevExpress.XtraEditors.TextEdit();
            this.txtServerPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblServerPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtServerLogin = new DevExpress.XtraEditors.TextEdit();
            this.lblServerLogin = new DevExpress.XtraEditors.LabelControl();
            this.txtServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.lblServeHostName = new DevExpress.XtraEditors.LabelControl();
            this.txtServerHostName = new DevExpress.XtraEditors.TextEdit();
            this.lblServerPort = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnGetFilename = new DevExpress.XtraEditors.SimpleButton();
            this.chkFtpEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.btnListPendingLogs = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpFilename = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spinFtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpHost = new DevExpress.XtraEditors.TextEdit();
            this.groupLog = new DevExpress.XtraEditors.GroupControl();
            this.chkCalculatePeaks = new DevExpress.XtraEditors.CheckEdit();
            this.spinOverlap = new DevExpress.XtraEditors.SpinEdit();
            this.lblOverlap = new DevExpress.XtraEditors.LabelControl();
            this.chkCheckExistingSessions = new DevExpress.XtraEditors.CheckEdit();
            this.lblEventTypes = new DevExpress.XtraEditors.LabelControl();
            this.checkComboEventTypes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblPlayers = new DevExpress.XtraEditors.LabelControl();
            this.checkComboPlayers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.chkGeolocate = new DevExpress.XtraEditors.CheckEdit();
            this.btnTestFtp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneralSettings = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.btnTestStream = new DevExpress.XtraEditors.SimpleButton();
            this.tabFtp = new DevExpress.XtraTab.XtraTabPage();
            this.tabSources = new DevExpress.XtraTab.XtraTabPage();
            this.memSources = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.tabLogs = new DevExpress.XtraTab.XtraTabPage();
            this.lstLogs = new DevExpress.XtraEditors.ListBoxControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.positionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSessions = new DevExpress.XtraTab.XtraTabPage();
            this.groupSessions = new DevExpress.XtraEditors.GroupControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.chkGroupNotifications = new DevExpress.XtraEditors.CheckEdit();
            this.spinReachThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.txtNotifyEmail = new DevExpress.XtraEditors.TextEdit();
            this.chkNotifyLoadProblem = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtNotifyPage = new DevExpress.XtraEditors.TextEdit();
            this.lblNotifyPage = new DevExpress.XtraEditors.LabelControl();
            this.spinLoadThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.chkMonitorSpecific = new DevExpress.XtraEditors.CheckEdit();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMediaProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).BeginInit();
            this.groupGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupServer)).BeginInit();
            this.groupServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPerViewer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxViewers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMountPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFtpEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLog)).BeginInit();
            this.groupLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCalculatePeaks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOverlap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckExistingSessions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkComboEventTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkComboPlayers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeolocate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabFtp.SuspendLayout();
            this.tabSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memSources.Properties)).BeginInit();
            this.tabLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogs)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabSessions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSessions)).BeginInit();
            this.groupSessions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupNotifications.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinReachThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotifyLoadProblem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLoadThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonitorSpecific.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(163, 27);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(43, 13);
            this.lblServerName.TabIndex = 2;
            this.lblServerName.Text = "Stream:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(5, 44);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(150, 20);
            this.txtServerName.TabIndex = 1;
            this.txtServerName.Validating += new System.ComponentModel.CancelEventHandler(this.TxtServerName_Validating);
            // 
            // cmbMediaProgram
            // 
            this.cmbMediaProgram.Location = new System.Drawing.Point(163, 44);
            this.cmbMediaProgram.Name = "cmbMediaProgram";
            this.cmbMediaProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMediaProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMediaProgram.Size = new System.Drawing.Size(114, 20);
            this.cmbMediaProgram.TabIndex = 3;
            // 
            // lblProgram
            // 
            this.lblProgram.Location = new System.Drawing.Point(5, 27);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(63, 13);
            this.lblProgram.TabIndex = 0;
            this.lblProgram.Text = "Convention:";
            // 
            // cmbServerType
            // 
            this.cmbServerType.Location = new System.Drawing.Point(5, 44);
            this.cmbServerType.Name = "cmbServerType";
            this.cmbServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbServerType.Size = new System.Drawing.Size(143, 20);
            this.cmbServerType.TabIndex = 1;
            this.cmbServerType.SelectedIndexChanged += new System.EventHandler(this.CmbServer_SelectedIndexChanged);
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Location = new System.Drawing.Point(154, 44);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbEncoding.Size = new System.Drawing.Size(79, 20);
            this.cmbEncoding.TabIndex = 3;
            // 
            // lblServerType
            // 
            this.lblServerType.Location = new System.Drawing.Point(154, 26);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(47, 13);
            this.lblServerType.TabIndex = 2;
            this.lblServerType.Text = "Encoding:";
            // 
            // lblServerEncoding
            // 
            this.lblServerEncoding.Location = new System.Drawing.Point(5, 27);
            this.lblServerEncoding.Name = "lblServerEncoding";
            this.lblServerEncoding.Size = new System.Drawing.Size(31, 13);
            this.lblServerEncoding.TabIndex = 0;
            this.lblServerEncoding.Text = "Type:";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.chkActive);
            this.groupGeneral.Controls.Add(this.lblServerEncoding);
            this.groupGeneral.Controls.Add(this.txtServerName);
            this.groupGeneral.Controls.Add(this.cmbMediaProgram);
            this.groupGeneral.Controls.Add(this.lblServerName);
            this.groupGeneral.Location = new System.Drawing.Point(3, 3);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(353, 72);
            this.groupGeneral.TabIndex = 0;
            this.groupGeneral.Text = "General";
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(283, 44);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Caption = "Active";
            this.chkActive.Size = new System.Drawing.Size(65, 19);
            this.chkActive.TabIndex = 4;
            // 
            // groupServer
            // 
            this.groupServer.Controls.Add(this.txtBitRate);
            this.groupServer.Controls.Add(this.labelControl3);
            this.groupServer.Controls.Add(this.txtCostPerViewer);
            this.groupServer.Controls.Add(this.cmbTimeZone);
            this.groupServer.Controls.Add(this.lblTimeZone);
            this.groupServer.Controls.Add(this.lblCostPerViewer);
            this.groupServer.Controls.Add(this.txtMaxViewers);
            this.groupServer.Controls.Add(this.lblServerType);
            this.groupServer.Controls.Add(this.lblBitRate);
            this.groupServer.Controls.Add(this.lblMaxViewers);
            this.groupServer.Controls.Add(this.cmbServerType);
            this.groupServer.Controls.Add(this.txtMountPoint);
            this.groupServer.Controls.Add(this.cmbEncoding);
            this.groupServer.Controls.Add(this.lblProgram);
            this.groupServer.Location = new System.Drawing.Point(3, 80);
            this.groupServer.Name = "groupServer";
            this.groupServer.Size = new System.Drawing.Size(353, 159);
            this.groupServer.TabIndex = 1;
            this.groupServer.Text = "Server";
            // 
            // txtBitRate
            // 
            this.txtBitRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBitRate.Location = new System.Drawing.Point(241, 46);
            this.txtBitRate.Name = "txtBitRate";
            this.txtBitRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBitRate.Properties.Mask.EditMask = "d";
            this.txtBitRate.Size = new System.Drawing.Size(71, 20);
            this.txtBitRate.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(241, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Bitrate (kbps):";
            // 
            // txtCostPerViewer
            // 
            this.txtCostPerViewer.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCostPerViewer.Location = new System.Drawing.Point(263, 88);
            this.txtCostPerViewer.Name = "txtCostPerViewer";
            this.txtCostPerViewer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCostPerViewer.Properties.Mask.EditMask = "c";
            this.txtCostPerViewer.Size = new System.Drawing.Size(85, 20);
            this.txtCostPerViewer.TabIndex = 11;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.Location = new System.Drawing.Point(5, 88);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTimeZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTimeZone.Size = new System.Drawing.Size(175, 20);
            this.cmbTimeZone.TabIndex = 7;
            this.cmbTimeZone.Validating += new System.ComponentModel.CancelEventHandler(this.Timezone_Validating);
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.Location = new System.Drawing.Point(265, 70);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(65, 13);
            this.lblTimeZone.TabIndex = 10;
            this.lblTimeZone.Text = "Cost / viewer";
            // 
            // lblCostPerViewer
            // 
            this.lblCostPerViewer.Location = new System.Drawing.Point(5, 71);
            this.lblCostPerViewer.Name = "lblCostPerViewer";
            this.lblCostPerViewer.Size = new System.Drawing.Size(49, 13);
            this.lblCostPerViewer.TabIndex = 6;
            this.lblCostPerViewer.Text = "Time Zone:";
            // 
            // txtMaxViewers
            // 
            this.txtMaxViewers.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtMaxViewers.Location = new System.Drawing.Point(186, 88);
            this.txtMaxViewers.Name = "txtMaxViewers";
            this.txtMaxViewers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaxViewers.Properties.Mask.EditMask = "d";
            this.txtMaxViewers.Size = new System.Drawing.Size(71, 20);
            this.txtMaxViewers.TabIndex = 9;
            // 
            // lblBitRate
            // 
            this.lblBitRate.Location = new System.Drawing.Point(186, 70);
            this.lblBitRate.Name = "lblBitRate";
            this.lblBitRate.Size = new System.Drawing.Size(49, 13);
            this.lblBitRate.TabIndex = 8;
            this.lblBitRate.Text = "Subscrib.";
            // 
            // lblMaxViewers
            // 
            this.lblMaxViewers.Location = new System.Drawing.Point(5, 116);
            this.lblMaxViewers.Name = "lblMaxViewers";
            this.lblMaxViewers.Size = new System.Drawing.Size(152, 13);
            this.lblMaxViewers.TabIndex = 12;
            this.lblMaxViewers.Text = "Mount Point / Stream Resource:";
            // 
            // txtMountPoint
            // 
            this.txtMountPoint.Location = new System.Drawing.Point(5, 134);
            this.txtMountPoint.Name = "txtMountPoint";
            this.txtMountPoint.Size = new System.Drawing.Size(343, 20);
            this.txtMountPoint.TabIndex = 13;
            this.txtMountPoint.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMountPoint_Validating);
            // 
            // txtServerPassword
            // 
            this.txtServerPassword.Location = new System.Drawing.Point(154, 88);
            this.txtServerPassword.Name = "txtServerPassword";
            this.txtServerPassword.Properties.PasswordChar = '*';
            this.txtServerPassword.Size = new System.Drawing.Size(139, 20);
            this.txtServerPassword.TabIndex = 7;
            // 
            // lblServerPassword
            // 
            this.lblServerPassword.Location = new System.Drawing.Point(154, 70);
            this.lblServerPassword.Name = "lblServerPassword";
            this.lblServerPassword.Size = new System.Drawing.Size(50, 13);
            this.lblServerPassword.TabIndex = 6;
            this.lblServerPassword.Text = "Password:";
            // 
            // txtServerLogin
            // 
            this.txtServerLogin.Location = new System.Drawing.Point(7, 88);
            this.txtServerLogin.Name = "txtServerLogin";
            this.txtServerLogin.Size = new System.Drawing.Size(139, 20);
            this.txtServerLogin.TabIndex = 5;
            // 
            // lblServerLogin
            // 
            this.lblServerLogin.Location = new System.Drawing.Point(7, 70);
            this.lblServerLogin.Name = "lblServerLogin";
            this.lblServerLogin.Size = new System.Drawing.Size(52, 13);
            this.lblServerLogin.TabIndex = 4;
            this.lblServerLogin.Text = "Login:";
            // 
            // txtServerPort
            // 
            this.txtServerPort.EditValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.txtServerPort.Location = new System.Drawing.Point(275, 43);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtServerPort.Properties.Mask.EditMask = "d";
            this.txtServerPort.Size = new System.Drawing.Size(71, 20);
            this.txtServerPort.TabIndex = 3;
            // 
            // lblServeHostName
            // 
            this.lblServeHostName.Location = new System.Drawing.Point(276, 25);
            this.lblServeHostName.Name = "lblServeHostName";
            this.lblServeHostName.Size = new System.Drawing.Size(24, 13);
            this.lblServeHostName.TabIndex = 2;
            this.lblServeHostName.Text = "Port:";
            // 
            // txtServerHostName
            // 
            this.txtServerHostName.Location = new System.Drawing.Point(5, 43);
            this.txtServerHostName.Name = "txtServerHostName";
            this.txtServerHostName.Size = new System.Drawing.Size(262, 20);
            this.txtServerHostName.TabIndex = 1;
            this.txtServerHostName.Validating += new System.ComponentModel.CancelEventHandler(this.TxtServerHostName_Validating);
            // 
            // lblServerPort
            // 
            this.lblServerPort.Location = new System.Drawing.Point(5, 25);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(93, 13);
            this.lblServerPort.TabIndex = 0;
            this.lblServerPort.Text = "Server Host Name:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnGetFilename);
            this.groupControl2.Controls.Add(this.chkFtpEnabled);
            this.groupControl2.Controls.Add(this.btnListPendingLogs);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.txtFtpFilename);
            this.groupControl2.Controls.Add(this.txtPassword);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.txtLogin);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.spinFtpPort);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.txtFtpHost);
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(358, 156);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Stream Logs (FTP)";
            // 
            // btnGetFilename
            // 
            this.btnGetFilename.Location = new System.Drawing.Point(261, 126);
            this.btnGetFilename.Name = "btnGetFilename";
            this.btnGetFilename.Size = new System.Drawing.Size(88, 23);
            this.btnGetFilename.TabIndex = 12;
            this.btnGetFilename.Text = "Select logfile";
            this.btnGetFilename.Click += new System.EventHandler(this.BtnGetFilename_Click);
            // 
            // chkFtpEnabled
            // 
            this.chkFtpEnabled.Location = new System.Drawing.Point(232, 85);
            this.chkFtpEnabled.Name = "chkFtpEnabled";
            this.chkFtpEnabled.Properties.Caption = "Enable FTP log import";
            this.chkFtpEnabled.Size = new System.Drawing.Size(121, 19);
            this.chkFtpEnabled.TabIndex = 8;
            // 
            // btnListPendingLogs
            // 
            this.btnListPendingLogs.Location = new System.Drawing.Point(176, 126);
            this.btnListPendingLogs.Name = "btnListPendingLogs";
            this.btnListPendingLogs.Size = new System.Drawing.Size(41, 21);
            this.btnListPendingLogs.TabIndex = 11;
            this.btnListPendingLogs.Text = "List ...";
            this.btnListPendingLogs.Click += new System.EventHandler(this.BtnTestFtpSettings_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 109);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(46, 13);
            this.labelControl9.TabIndex = 9;
            this.labelControl9.Text = "Log file:";
            // 
            // txtFtpFilename
            // 
            this.txtFtpFilename.Location = new System.Drawing.Point(5, 127);
            this.txtFtpFilename.Name = "txtFtpFilename";
            this.txtFtpFilename.Size = new System.Drawing.Size(165, 20);
            this.txtFtpFilename.TabIndex = 10;
            this.txtFtpFilename.Validating += new System.ComponentModel.CancelEventHandler(this.TxtFilename_Validating);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(119, 85);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(108, 20);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPassword_Validating);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(119, 68);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 13);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "Password:";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(5, 85);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(108, 20);
            this.txtLogin.TabIndex = 5;
            this.txtLogin.Validating += new System.ComponentModel.CancelEventHandler(this.TxtLogin_Validating);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 68);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "Login:";
            // 
            // spinFtpPort
            // 
            this.spinFtpPort.EditValue = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.spinFtpPort.Location = new System.Drawing.Point(293, 44);
            this.spinFtpPort.Name = "spinFtpPort";
            this.spinFtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFtpPort.Properties.Mask.EditMask = "d";
            this.spinFtpPort.Size = new System.Drawing.Size(56, 20);
            this.spinFtpPort.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(294, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Port:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 26);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(93, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Server Host Name:";
            // 
            // txtFtpHost
            // 
            this.txtFtpHost.Location = new System.Drawing.Point(5, 44);
            this.txtFtpHost.Name = "txtFtpHost";
            this.txtFtpHost.Size = new System.Drawing.Size(282, 20);
            this.txtFtpHost.TabIndex = 1;
            this.txtFtpHost.Validating += new System.ComponentModel.CancelEventHandler(this.TxtServerFtp_Validating);
            // 
            // groupLog
            // 
            this.groupLog.Controls.Add(this.chkCalculatePeaks);
            this.groupLog.Controls.Add(this.spinOverlap);
            this.groupLog.Controls.Add(this.lblOverlap);
            this.groupLog.Controls.Add(this.chkCheckExistingSessions);
            this.groupLog.Controls.Add(this.lblEventTypes);
            this.groupLog.Controls.Add(this.checkComboEventTypes);
            this.groupLog.Controls.Add(this.lblPlayers);
            this.groupLog.Controls.Add(this.checkComboPlayers);
            this.groupLog.Controls.Add(this.chkGeolocate);
            this.groupLog.Location = new System.Drawing.Point(3, 163);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(358, 144);
            this.groupLog.TabIndex = 1;
            this.groupLog.Text = "Log";
            // 
            // chkCalculatePeaks
            // 
            this.chkCalculatePeaks.Location = new System.Drawing.Point(170, 99);
            this.chkCalculatePeaks.Name = "chkCalculatePeaks";
            this.chkCalculatePeaks.Properties.Caption = "Calculate peaks after parsing";
            this.chkCalculatePeaks.Size = new System.Drawing.Size(179, 19);
            this.chkCalculatePeaks.TabIndex = 8;
            // 
            // spinOverlap
            // 
            this.spinOverlap.EditValue = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.spinOverlap.Location = new System.Drawing.Point(161, 121);
            this.spinOverlap.Name = "spinOverlap";
            this.spinOverlap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinOverlap.Properties.Mask.EditMask = "d";
            this.spinOverlap.Size = new System.Drawing.Size(56, 20);
            this.spinOverlap.TabIndex = 7;
            // 
            // lblOverlap
            // 
            this.lblOverlap.Location = new System.Drawing.Point(7, 124);
            this.lblOverlap.Name = "lblOverlap";
            this.lblOverlap.Size = new System.Drawing.Size(147, 13);
            this.lblOverlap.TabIndex = 6;
            this.lblOverlap.Text = "Overlap tolerance (secs):";
            // 
            // chkCheckExistingSessions
            // 
            this.chkCheckExistingSessions.Location = new System.Drawing.Point(5, 99);
            this.chkCheckExistingSessions.Name = "chkCheckExistingSessions";
            this.chkCheckExistingSessions.Properties.Caption = "Check for existing sessions";
            this.chkCheckExistingSessions.Size = new System.Drawing.Size(153, 19);
            this.chkCheckExistingSessions.TabIndex = 5;
            // 
            // lblEventTypes
            // 
            this.lblEventTypes.Location = new System.Drawing.Point(7, 78);
            this.lblEventTypes.Name = "lblEventTypes";
            this.lblEventTypes.Size = new System.Drawing.Size(72, 13);
            this.lblEventTypes.TabIndex = 3;
            this.lblEventTypes.Text = "Event Types:";
            // 
            // checkComboEventTypes
            // 
            this.checkComboEventTypes.Location = new System.Drawing.Point(110, 75);
            this.checkComboEventTypes.Name = "checkComboEventTypes";
            this.checkComboEventTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkComboEventTypes.Size = new System.Drawing.Size(243, 20);
            this.checkComboEventTypes.TabIndex = 4;
            // 
            // lblPlayers
            // 
            this.lblPlayers.Location = new System.Drawing.Point(7, 52);
            this.lblPlayers.Name = "lblPlayers";
            this.lblPlayers.Size = new System.Drawing.Size(83, 13);
            this.lblPlayers.TabIndex = 1;
            this.lblPlayers.Text = "Player Types:";
            // 
            // checkComboPlayers
            // 
            this.checkComboPlayers.Location = new System.Drawing.Point(110, 49);
            this.checkComboPlayers.Name = "checkComboPlayers";
            this.checkComboPlayers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkComboPlayers.Size = new System.Drawing.Size(243, 20);
            this.checkComboPlayers.TabIndex = 2;
            // 
            // chkGeolocate
            // 
            this.chkGeolocate.Location = new System.Drawing.Point(5, 25);
            this.chkGeolocate.Name = "chkGeolocate";
            this.chkGeolocate.Properties.Caption = "Execute geo-location automatically after parsing log files";
            this.chkGeolocate.Size = new System.Drawing.Size(335, 19);
            this.chkGeolocate.TabIndex = 0;
            // 
            // btnTestFtp
            // 
            this.btnTestFtp.Location = new System.Drawing.Point(288, 401);
            this.btnTestFtp.Name = "btnTestFtp";
            this.btnTestFtp.Size = new System.Drawing.Size(75, 23);
            this.btnTestFtp.TabIndex = 1;
            this.btnTestFtp.Text = "&OK";
            this.btnTestFtp.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(207, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabGeneralSettings;
            this.tabControl.Size = new System.Drawing.Size(368, 395);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneralSettings,
            this.tabFtp,
            this.tabSources,
            this.tabLogs,
            this.tabSessions});
            // 
            // tabGeneralSettings
            // 
            this.tabGeneralSettings.Controls.Add(this.groupBox1);
            this.tabGeneralSettings.Controls.Add(this.groupGeneral);
            this.tabGeneralSettings.Controls.Add(this.groupServer);
            this.tabGeneralSettings.Name = "tabGeneralSettings";
            this.tabGeneralSettings.Size = new System.Drawing.Size(361, 366);
            this.tabGeneralSettings.Text = "Stream";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTestStream);
            this.groupBox1.Controls.Add(this.lblServerPort);
            this.groupBox1.Controls.Add(this.txtServerHostName);
            this.groupBox1.Controls.Add(this.lblServeHostName);
            this.groupBox1.Controls.Add(this.txtServerPort);
            this.groupBox1.Controls.Add(this.lblServerLogin);
            this.groupBox1.Controls.Add(this.txtServerPassword);
            this.groupBox1.Controls.Add(this.txtServerLogin);
            this.groupBox1.Controls.Add(this.lblServerPassword);
            this.groupBox1.Location = new System.Drawing.Point(5, 245);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 118);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Connection";
            // 
            // btnTestStream
            // 
            this.btnTestStream.Location = new System.Drawing.Point(299, 85);
            this.btnTestStream.Name = "btnTestStream";
            this.btnTestStream.Size = new System.Drawing.Size(46, 23);
            this.btnTestStream.TabIndex = 8;
            this.btnTestStream.Text = "Test";
            this.btnTestStream.Click += new System.EventHandler(this.BtnTestStream_Click);
            // 
            // tabFtp
            // 
            this.tabFtp.Controls.Add(this.groupControl2);
            this.tabFtp.Controls.Add(this.groupLog);
            this.tabFtp.Name = "tabFtp";
            this.tabFtp.Size = new System.Drawing.Size(361, 366);
            this.tabFtp.Text = "FTP";
            // 
            // tabSources
            // 
            this.tabSources.Controls.Add(this.memSources);
            this.tabSources.Controls.Add(this.labelControl17);
            this.tabSources.Name = "tabSources";
            this.tabSources.Size = new System.Drawing.Size(361, 366);
            this.tabSources.Text = "Sources";
            // 
            // memSources
            // 
            this.memSources.Location = new System.Drawing.Point(10, 42);
            this.memSources.Name = "memSources";
            this.memSources.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memSources.Properties.WordWrap = false;
            this.memSources.Size = new System.Drawing.Size(341, 311);
            this.memSources.TabIndex = 12;
            // 
            // labelControl17
            // 
            this.labelControl17.AllowHtmlString = true;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.Location = new System.Drawing.Point(10, 3);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(344, 33);
            this.labelControl17.TabIndex = 11;
            this.labelControl17.Text = "Allowed sources\n<size=+1><color=Red>one per line</color></size>";
            // 
            // tabLogs
            // 
            this.tabLogs.Controls.Add(this.lstLogs);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Size = new System.Drawing.Size(361, 366);
            this.tabLogs.Text = "Logs";
            // 
            // lstLogs
            // 
            this.lstLogs.ContextMenuStrip = this.contextMenuStrip1;
            this.lstLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLogs.Location = new System.Drawing.Point(0, 0);
            this.lstLogs.Name = "lstLogs";
            this.lstLogs.Size = new System.Drawing.Size(361, 366);
            this.lstLogs.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.positionToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
            // 
            // positionToolStripMenuItem
            // 
            this.positionToolStripMenuItem.Image = global::BriveZo.Settings.Properties.Resources.LogPostion;
            this.positionToolStripMenuItem.Name = "positionToolStripMenuItem";
            this.positionToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.positionToolStripMenuItem.Text = "Get &Position";
            this.positionToolStripMenuItem.Click += new System.EventHandler(this.ContextMenu_PositionClick);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::BriveZo.Settings.Properties.Resources.Business_Object_Delete_icon;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.ContextMenu_DeleteLog_Click);
            // 
            // tabSessions
            // 
            this.tabSessions.Controls.Add(this.groupSessions);
            this.tabSessions.Controls.Add(this.chkMonitorSpecific);
            this.tabSessions.Name = "tabSessions";
            this.tabSessions.Size = new System.Drawing.Size(361, 366);
            this.tabSessions.Text = "Sessions";
            // 
            // groupSessions
            // 
            this.groupSessions.Controls.Add(this.labelControl18);
            this.groupSessions.Controls.Add(this.chkGroupNotifications);
            this.groupSessions.Controls.Add(this.spinReachThreshold);
            this.groupSessions.Controls.Add(this.txtNotifyEmail);
            this.groupSessions.Controls.Add(this.chkNotifyLoadProblem);
            this.groupSessions.Controls.Add(this.labelControl13);
            this.groupSessions.Controls.Add(this.labelControl14);
            this.groupSessions.Controls.Add(this.txtNotifyPage);
            this.groupSessions.Controls.Add(this.lblNotifyPage);
            this.groupSessions.Controls.Add(this.spinLoadThreshold);
            this.groupSessions.Location = new System.Drawing.Point(3, 42);
            this.groupSessions.Name = "groupSessions";
            this.groupSessions.Size = new System.Drawing.Size(355, 199);
            this.groupSessions.TabIndex = 19;
            this.groupSessions.Text = "Monitoring";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(9, 28);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(60, 13);
            this.labelControl18.TabIndex = 8;
            this.labelControl18.Text = "Email Address";
            // 
            // chkGroupNotifications
            // 
            this.chkGroupNotifications.Location = new System.Drawing.Point(7, 170);
            this.chkGroupNotifications.Name = "chkGroupNotifications";
            this.chkGroupNotifications.Properties.Caption = "Group notifications (same message for all streams)";
            this.chkGroupNotifications.Size = new System.Drawing.Size(204, 19);
            this.chkGroupNotifications.TabIndex = 17;
            // 
            // spinReachThreshold
            // 
            this.spinReachThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinReachThreshold.Location = new System.Drawing.Point(241, 118);
            this.spinReachThreshold.Name = "spinReachThreshold";
            this.spinReachThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinReachThreshold.Size = new System.Drawing.Size(51, 20);
            this.spinReachThreshold.TabIndex = 13;
            // 
            // txtNotifyEmail
            // 
            this.txtNotifyEmail.Location = new System.Drawing.Point(9, 47);
            this.txtNotifyEmail.Name = "txtNotifyEmail";
            this.txtNotifyEmail.Size = new System.Drawing.Size(325, 20);
            this.txtNotifyEmail.TabIndex = 9;
            // 
            // chkNotifyLoadProblem
            // 
            this.chkNotifyLoadProblem.Location = new System.Drawing.Point(7, 144);
            this.chkNotifyLoadProblem.Name = "chkNotifyLoadProblem";
            this.chkNotifyLoadProblem.Properties.Caption = "Notify backend problems. Threshold";
            this.chkNotifyLoadProblem.Size = new System.Drawing.Size(127, 19);
            this.chkNotifyLoadProblem.TabIndex = 12;
            this.chkNotifyLoadProblem.CheckedChanged += new System.EventHandler(this.ChkNotifyLoadProblem_CheckedChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(206, 147);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(34, 13);
            this.labelControl13.TabIndex = 16;
            this.labelControl13.Text = "secs\t";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(9, 121);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(226, 13);
            this.labelControl14.TabIndex = 14;
            this.labelControl14.Text = "Session tolerance (in case of short disconnections)";
            // 
            // txtNotifyPage
            // 
            this.txtNotifyPage.Location = new System.Drawing.Point(9, 92);
            this.txtNotifyPage.Name = "txtNotifyPage";
            this.txtNotifyPage.Size = new System.Drawing.Size(325, 20);
            this.txtNotifyPage.TabIndex = 11;
            // 
            // lblNotifyPage
            // 
            this.lblNotifyPage.Location = new System.Drawing.Point(9, 73);
            this.lblNotifyPage.Name = "lblNotifyPage";
            this.lblNotifyPage.Size = new System.Drawing.Size(55, 13);
            this.lblNotifyPage.TabIndex = 10;
            this.lblNotifyPage.Text = "Url to post";
            // 
            // spinLoadThreshold
            // 
            this.spinLoadThreshold.EditValue = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.spinLoadThreshold.Location = new System.Drawing.Point(140, 144);
            this.spinLoadThreshold.Name = "spinLoadThreshold";
            this.spinLoadThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinLoadThreshold.Properties.Mask.EditMask = "f0";
            this.spinLoadThreshold.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinLoadThreshold.Size = new System.Drawing.Size(60, 20);
            this.spinLoadThreshold.TabIndex = 15;
            // 
            // chkMonitorSpecific
            // 
            this.chkMonitorSpecific.Location = new System.Drawing.Point(10, 13);
            this.chkMonitorSpecific.Name = "chkMonitorSpecific";
            this.chkMonitorSpecific.Properties.Caption = "Use these settings for monitoring this stream";
            this.chkMonitorSpecific.Size = new System.Drawing.Size(127, 19);
            this.chkMonitorSpecific.TabIndex = 7;
            this.chkMonitorSpecific.CheckedChanged += new System.EventHandler(this.ChkMonitorSpecific_CheckedChanged);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = Data.Default.DocumentationFile;
            // 
            // AddEditStreamForm
            // 
            this.AcceptButton = this.btnTestFtp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 430);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnTestFtp);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetHelpKeyword(this, "EditStream.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddEditStreamForm";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Stream";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddEditStreamForm_FormClosed);
            this.Shown += new System.EventHandler(this.AddEditStreamForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMediaProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            this.groupGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupServer)).EndInit();
            this.groupServer.ResumeLayout(false);
            this.groupServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBitRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPerViewer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxViewers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMountPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFtpEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLog)).EndInit();
            this.groupLog.ResumeLayout(false);
            this.groupLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCalculatePeaks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOverlap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckExistingSessions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkComboEventTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkComboPlayers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGeolocate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneralSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabFtp.ResumeLayout(false);
            this.tabSources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memSources.Properties)).EndInit();
            this.tabLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstLogs)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabSessions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSessions)).EndInit();
            this.groupSessions.ResumeLayout(false);
            this.groupSessions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGroupNotifications.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinReachThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotifyLoadProblem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotifyPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLoadThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonitorSpecific.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fires when the user clicks the FTP test button, checks the FTP settings and the log file
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void BtnTestFtpSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Tests with the values currently typed, not the saved ones. The returned number
                // is shown as the log file's byte count. A result of 0 or below is reported as the
                // file not being found.
                int size = FtpDownload.TestFtpSettings(this.txtFtpHost.Text, (int)this.spinFtpPort.Value, this.txtLogin.Text, this.txtPassword.Text, this.txtFtpFilename.Text);
                if (size > 0)
                {
                    XtraMessageBox.Show(string.Format("FTP settings are correct, the log file has {0} bytes", size), "Test passed");
                }
                else
                {
                    XtraMessageBox.Show(string.Format("The log file {0} was not found", this.txtFtpFilename.Text), "Test failed");
                }
            }
            catch (Exception Exception)
            {
                // Any exception from the test is shown as a message instead of escaping the
                // handler, so the dialog stays open with its values intact.
                XtraMessageBox.Show("Connection error: " + Exception.Message, "Test failed");
            }
        }

        /// <summary>
        /// Fires when the user clicks the stream test button, reads the stream status from the server
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void BtnTestStream_Click(object sender, EventArgs e)
        {
            try
            {
                // A temporary Server built only from the connection fields, so a test never
                // changes this.Server. With no type selected the cast throws, and the catch below
                // shows that as a connection error.
                Server server = new Server();
                server.Type = (ServerTypes)this.cmbServerType.SelectedItem;
                server.Host = this.txtServerHostName.Text;
                server.Port = (int)this.txtServerPort.Value;
                server.Mount = this.txtMountPoint.Text;
                server.Login = this.txtServerLogin.Text;
                server.Password = this.txtServerPassword.Text;

                StreamInfo info = ServerHelper.LoadStreamInfo(server);
                // Any state other than Offline or Unknown counts as reachable. The concurrent-user
                // count shown comes from the same StreamInfo.
                if (info.State != ServerState.Offline && info.State != ServerState.Unknown)
                {
                    XtraMessageBox.Show(string.Format("Connection successful, {0} concurrent users", info.ConcurrentUsers), "Test passed");
                }
                else
                {
                    XtraMessageBox.Show("Unable to read the stream, state: " + info.State, "Test failed");
                }
            }
            catch (Exception Exception)
            {
                XtraMessageBox.Show("Connection error: " + Exception.Message, "Test failed");
            }
        }

        /// <summary>
        /// Called when the form closes, records the event
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void AddEditStreamForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Log the event to NorlaTia
            NorlaTiaHelper.LogUsageAsync(Constants.NorlaTiaSettingsFunctionName, this.GetType().ToString());
        }

        /// <summary>
        /// Fires when the dialog is shown, logs a NorlaTia event
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void AddEditStreamForm_Shown(object sender, EventArgs e)
        {
            // Log the event to NorlaTia
            NorlaTiaHelper.LogUsageAsync(Constants.NorlaTiaEditStreamFunctionName, this.GetType().ToString());

            // Set focus to the server name textbox
            this.txtServerName.Focus();
        }

        /// <summary>
        /// Fires when the user selects a new media server option, enables or disables controls based on the protocol
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void CmbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerTypes serverType = (ServerTypes)this.cmbServerType.SelectedItem;

            // Password is editable for ShoutcastV1, ShoutcastV2, Windows and Icecast; login for
            // the same types except ShoutcastV1. SaveDialogSettings uses the same two type lists
            // when it blanks these fields, so a change here must also be made there.
            this.txtServerPassword.Enabled = 
                serverType == ServerTypes.ShoutcastV1 ||
                serverType == ServerTypes.ShoutcastV2 ||
                serverType == ServerTypes.Windows ||
                serverType == ServerTypes.Icecast;

            this.txtServerLogin.Enabled =
                serverType == ServerTypes.ShoutcastV2 ||
                serverType == ServerTypes.Windows ||
                serverType == ServerTypes.Icecast;
        }

        /// <summary>
        /// Fires when the cancel button is cliced, exits
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Exit
            this.DialogResult = DialogResult.Cancel;
            // btnCancel also has DialogResult Cancel and CausesValidation false. Leaving with
            // Cancel therefore runs no Validating handler and writes nothing back to the server.
            this.Close();
        }

        /// <summary>
        /// Fires when the user clicks on the ok button, saves the settings
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Check for valid values
            if (string.IsNullOrEmpty(this.txtServerName.Text.Trim()))
            {
                // Each failed check sets ErrorText on its control and returns. The dialog stays
                // open with DialogResult unchanged, and nothing is copied into the server.
                this.txtServerName.ErrorText = "Please type the stream name";
                return;
            }

            // Zero or negative viewer counts are rejected.
            if (this.txtMaxViewers.Value <= 0)
            {
                this.txtMaxViewers.ErrorText = "Please enter the maximum number of concurrent viewers";
                return;
            }

            // Null means the combo has no selection. Unknown is a real entry in the combo, so it
            // must be rejected here as well.
            if (this.cmbServerType.SelectedItem == null || (ServerTypes)this.cmbServerType.SelectedItem == ServerTypes.Unknown)
            {
                this.cmbServerType.ErrorText = "Please select the server type";
                return;
            }

            // Save
            SaveDialogSettings();

            // Exit w OK
            this.DialogResult = DialogResult.OK;
            // Reached only if SaveDialogSettings returns normally. If the save throws, the dialog
            // is not closed with OK.
            this.Close();
        }

        /// <summary>
        /// Fires when the user clicks the get filename button to list files in the "pending" directory
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void BtnGetFilename_Click(object sender, EventArgs e)
        {
            try
            {
                // Get the directory name
                string directoryName = @"/" + this.txtFtpFilename.Text.TrimStart('/');
                // Keeps everything before the last slash. Example: "logs/a.log" becomes
                // "/logs/a.log" and then "/logs". "a.log" or an empty box becomes "/a.log" or "/"
                // and then an empty string, which is replaced by the default pending directory
                // below.
                directoryName = directoryName.Substring(0, directoryName.LastIndexOf('/'));
                if (directoryName == string.Empty)
                {
                    directoryName = @"/apps/LogCaptor/pending";
                }
                // Open the dialog to select a filename
                using (FtpPathSelectorForm dialog = new FtpPathSelectorForm())
                {
                    dialog.FtpHost = this.txtFtpHost.Text;
                    dialog.FtpPort = Convert.ToInt32(this.spinFtpPort.Value);
                    dialog.FtpLogin = this.txtLogin.Text;
                    dialog.FtpPassword = this.txtPassword.Text;
                    dialog.FtpPath = directoryName;
                    // The chosen name replaces the filename box only when the browser returns OK;
                    // cancelling leaves the box unchanged.
                    DialogResult result = dialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Save the filename
                        this.txtFtpFilename.Text = dialog.FtpSelectedFileName;
                    }
                }
            }
            catch
            {
                // Every exception in this handler, whatever its cause, ends in this one message.
                XtraMessageBox.Show("No FTP settings provided");
            }
        }

        /// <summary>
        /// Fires when the user clicks on the monitoring checkbox, enables or disables controls
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void ChkNotifyLoadProblem_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the threshold spin usable only while load-problem notification is on.
            this.spinLoadThreshold.Enabled = this.chkNotifyLoadProblem.Checked;
        }

        /// <summary>
        /// Fires when the user clicks on the monitoring checkbox, enables or disables controls
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void ChkMonitorSpecific_CheckedChanged(object sender, EventArgs e)
        {
            // The whole monitoring group follows the checkbox, so its fields can't be edited while
            // stream-specific monitoring is off.
            this.groupSessions.Enabled = this.chkMonitorSpecific.Checked;
        }
        #region Input validation
        /// <summary>
        /// Fires when the user enters the server name, checks for a non empty string
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtServerName_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the name box, and whitespace-only names fail because the text
            // is trimmed first. The form's AutoValidate is EnableAllowFocusChange, so a cancelled
            // validation shows the error but still lets focus move.
            if (string.IsNullOrEmpty(this.txtServerName.Text.Trim()))
            {
                this.txtServerName.ErrorText = "Please enter the stream name";
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when the user enters the timezone, checks for a non empty string
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void Timezone_Validating(object sender, CancelEventArgs e)
        {
            // The constructor selects an entry, either the matching offset or the first item, so
            // this fails only if the selection is later cleared.
            if (this.cmbTimeZone.SelectedItem == null)
            {
                this.cmbTimeZone.ErrorText = "Please select the time zone";
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when the user enters the server host name, checks for a valid hostname or ip address
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtServerHostName_Validating(object sender, CancelEventArgs e)
        {
            // An empty host is accepted here. Only non-empty text goes through
            // Server.ValidateHostName, and any non-empty string it returns becomes the error text.
            if (string.IsNullOrEmpty(this.txtServerHostName.Text.Trim()))
            {
                return;
            }

            string error = Server.ValidateHostName(this.txtServerHostName.Text.Trim());

            if (!string.IsNullOrEmpty(error))
            {
                this.txtServerHostName.ErrorText = error;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when the user enters the mount point, checks for a valid mount point
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtMountPoint_Validating(object sender, CancelEventArgs e)
        {
            // The mount is checked only while its box is enabled and a type other than ShoutcastV1
            // is selected. For ShoutcastV1, or with no type selected, any mount text passes.
            if (this.txtMountPoint.Enabled && this.cmbServerType.SelectedItem != null && (ServerTypes)this.cmbServerType.SelectedItem != ServerTypes.ShoutcastV1)
            {
                string error = Server.ValidateMount(this.txtMountPoint.Text.Trim());

                if (!string.IsNullOrEmpty(error))
                {
                    this.txtMountPoint.ErrorText = error;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Fires when the user enters the FTP server host name, checks for a valid hostname or ip address
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtServerFtp_Validating(object sender, CancelEventArgs e)
        {
            // Checked only while FTP import is enabled, and with the box unchecked any host
            // passes. Unlike the stream host, an empty FTP host is still passed to
            // ValidateHostName.
            if (this.chkFtpEnabled.Checked)
            {
                string error = Server.ValidateHostName(this.txtFtpHost.Text.Trim());

                if (!string.IsNullOrEmpty(error))
                {
                    this.txtFtpHost.ErrorText = error;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Fires when the FTP login is entered, checks for a valid string
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtLogin_Validating(object sender, CancelEventArgs e)
        {
            // Login, password and filename share one rule: they are required only while FTP import
            // is enabled, and whitespace-only text counts as empty.
            if (this.chkFtpEnabled.Checked && string.IsNullOrEmpty(this.txtLogin.Text.Trim()))
            {
                this.txtLogin.ErrorText = "Please enter the FTP login";
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when the FTP password is entered, checks for a valid string
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtPassword_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkFtpEnabled.Checked && string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
            {
                this.txtPassword.ErrorText = "Please enter the FTP password";
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fires when the FTP filename is entered, checks for a valid string
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void TxtFilename_Validating(object sender, CancelEventArgs e)
        {
            if (this.chkFtpEnabled.Checked && string.IsNullOrEmpty(this.txtFtpFilename.Text.Trim()))
            {
                this.txtFtpFilename.ErrorText = "Please set the name of the file to import";
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Saves all the controls on the tabs to the server domain object
        /// </summary>
        private void SaveDialogSettings()
        {
            // Copies the controls back into this.Server, including those on tabs hidden in view
            // mode. The name is stored as typed, untrimmed, although the checks trim it.
            this.Server.Name = this.txtServerName.Text;
            this.Server.Active = this.chkActive.Checked;
            this.Server.MediaProgram = (MediaProgram)this.cmbMediaProgram.SelectedItem;
            // BtnOk_Click has already rejected a missing or Unknown type before calling this
            // method, so this cast has a value to unbox.
            this.Server.Type = (ServerTypes)this.cmbServerType.SelectedItem;
            this.Server.StreamEncoding = (StreamEncodings)this.cmbEncoding.SelectedItem;

            // Reverses the constructor's formatting by position. Example: "(GMT-03:30)" is cut to
            // "(GMT-03:30". Indexes 5-6 give "03" and 8-9 give "30", so 3*60+30 = 210, and the "-"
            // at index 4 makes it -210 minutes. "(GMT+05:30)" yields 330, matching what the
            // constructor selects.
            string timezoneOffset = ((string)this.cmbTimeZone.SelectedItem).Substring(0, 10);

            int timezone = (Convert.ToInt32(timezoneOffset.Substring(5, 2)) * 60) +
                Convert.ToInt32(timezoneOffset.Substring(8, 2));

            // The sign is applied after hours and minutes are added, so both parts become negative
            // together.
            if (timezoneOffset.Substring(4, 1) == "-")
            {
                timezone = -timezone;
            }

            this.Server.TimeZone = timezone;
            this.Server.Host = this.txtServerHostName.Text;
            this.Server.Port = (int)this.txtServerPort.Value;
            this.Server.Mount = this.txtMountPoint.Text;
            // Login is kept only for ShoutcastV2, Windows and Icecast, and password for those plus
            // ShoutcastV1, matching the boxes CmbServer_SelectedIndexChanged enables. For other
            // types an empty string is stored even if text was typed.
            this.Server.Login =
                (this.Server.Type == ServerTypes.ShoutcastV2 || this.Server.Type == ServerTypes.Windows || this.Server.Type == ServerTypes.Icecast) ?
                this.txtServerLogin.Text : string.Empty;
            this.Server.Password =
                (this.Server.Type == ServerTypes.ShoutcastV1 || this.Server.Type == ServerTypes.ShoutcastV2 || this.Server.Type == ServerTypes.Windows || this.Server.Type == ServerTypes.Icecast) ?
                this.txtServerPassword.Text : string.Empty;
            // Spin values are decimals. The (int) casts drop any fraction, so 2.7 becomes 2.
            // Convert.ToInt32, used for the thresholds and FTP port below, rounds to the nearest
            // even integer instead, so 2.5 becomes 2 and 3.5 becomes 4.
            this.Server.MaxViewers = (int)this.txtMaxViewers.Value;
            this.Server.CostPerViewer = this.txtCostPerViewer.Value;
            this.Server.BitRate = (int)this.txtBitRate.Value;
            this.Server.GeolocateAfterParsing = this.chkGeolocate.Checked;
            this.Server.CheckForExistingSessionsAtParsing = this.chkCheckExistingSessions.Checked;
            this.Server.OverlapsTolerance = (int)this.spinOverlap.Value;
            this.Server.CalculatePeaksAtParsing = this.chkCalculatePeaks.Checked;

            // Player type list
            string list = string.Empty;
            // Builds a string of each checked item's integer enum value followed by
            // Constants.ListSeparator, so a non-empty result ends with a separator. With nothing
            // checked the stored value is an empty string.
            foreach (CheckedListBoxItem item in this.checkComboPlayers.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    list += (int)item.Value + Constants.ListSeparator;
                }
            }

            this.Server.IncludedPlayers = list;

            string list2 = string.Empty;
            // Same encoding for event types. An empty result here makes the constructor skip
            // marking event types the next time the dialog opens.
            foreach (CheckedListBoxItem item in this.checkComboEventTypes.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    list2 += (int)item.Value + Constants.ListSeparator;
                }
            }

            this.Server.IncludedServerEvents = list2;

            this.Server.Monitor = this.chkMonitorSpecific.Checked;
            this.Server.NotifyEmail = this.txtNotifyEmail.Text;
            this.Server.NotifyUrl = this.txtNotifyPage.Text;
            this.Server.NotifyLoadProblem = this.chkNotifyLoadProblem.Checked;
            // The load spin is capped at 100 by its MaxValue in the designer code, so the stored
            // threshold cannot exceed 100.
            this.Server.LoadThreshold = Convert.ToInt32(this.spinLoadThreshold.Value);
            this.Server.ReachThreshold = Convert.ToInt32(this.spinReachThreshold.Value);
            this.Server.GroupNotifications = this.chkGroupNotifications.Checked;

            // FTP values are stored whether or not import is enabled, so turning import off keeps
            // the host, login and filename.
            this.Server.FtpHost = this.txtFtpHost.Text;
            this.Server.FtpPort = Convert.ToInt32(this.spinFtpPort.Value);
            this.Server.FtpLogin = this.txtLogin.Text;
            this.Server.FtpPassword = this.txtPassword.Text;
            this.Server.FtpEnabled = this.chkFtpEnabled.Checked;
            this.Server.FtpFilename = this.txtFtpFilename.Text;

            this.Server.Sources = this.memSources.Text;

            // Only a persisting dialog touches the database, with SaveOrUpdate followed by Flush.
            // In view mode this method only sets properties on this.Server.
            if (this.Persist)
            {
                DomainObject<Server>.SaveOrUpdate(this.Server);
                DomainObject<Server>.Flush();
            }
        }

        /// <summary>
        /// Fires when the user clicks on the context menu, launches a dialog used to set the
        /// position in lines for a file
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void ContextMenu_PositionClick(object sender, EventArgs e)
        {
            // Read before the try block. Right-clicking with nothing selected yields null, and the
            // handler then does nothing.
            Log log = this.lstLogs.SelectedItem as Log;
            try
            {
                if (log != null)
                {
                    // The dialog receives the selected Log and is disposed when it closes; its
                    // result is not used here.
                    using (SetPositionDialog dialog = new SetPositionDialog(log))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
            catch (Exception Exception)
            {
                XtraMessageBox.Show("Error loading log position: " + Exception.Message);
            }
        }

        /// <summary>
        /// Fires when the user clicks on the context menu, deletes the log file from the list
        /// </summary>
        /// <param name="sender">The control that fires this event</param>
        /// <param name="e">The event arguments</param>
        private void ContextMenu_DeleteLog_Click(object sender, EventArgs e)
        {
            try
            {
                Log log = this.lstLogs.SelectedItem as Log;

                if (log != null)
                {
                    // Delete the local files in the log folder
                    try
                    {
                        // A failed local delete is logged and swallowed, so the database record is
                        // still removed even when the local file cannot be deleted.
                        System.IO.File.Delete(log.GetLocalFileName(ApplicationInfo.LogFilesDirectory));
                    }
                    catch (Exception Exception)
                    {
                        logger.Error("Unable to delete local log file: " + Exception.Message, Exception);
                    }

                    // Delete the log from db
                    DomainObject<Log>.Delete(log);
                    // Runs only after DomainObject<Log>.Delete returns. If that delete throws, the
                    // log stays in both Server.Logs and the list box, and the outer catch shows
                    // the error.
                    this.Server.Logs.Remove(log);
                    this.lstLogs.Items.Remove(log);
                }
            }
            catch (Exception Exception)
            {
                XtraMessageBox.Show("Error dropin log file: " + Exception.Message);
            }
        }

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent, such as the
        /// context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblServerName;
        private DevExpress.XtraEditors.TextEdit txtServerName;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMediaProgram;
        private DevExpress.XtraEditors.LabelControl lblProgram;
        private DevExpress.XtraEditors.ComboBoxEdit cmbServerType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEncoding;
        private DevExpress.XtraEditors.LabelControl lblServerType;
        private DevExpress.XtraEditors.LabelControl lblServerEncoding;
        private DevExpress.XtraEditors.GroupControl groupGeneral;
        private DevExpress.XtraEditors.GroupControl groupServer;
        private DevExpress.XtraEditors.LabelControl lblServerPort;
        private DevExpress.XtraEditors.LabelControl lblServeHostName;
        private DevExpress.XtraEditors.TextEdit txtServerHostName;
        private DevExpress.XtraEditors.SpinEdit txtServerPort;
        private DevExpress.XtraEditors.TextEdit txtMountPoint;
        private DevExpress.XtraEditors.LabelControl lblMaxViewers;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTimeZone;
        private DevExpress.XtraEditors.LabelControl lblCostPerViewer;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtServerPassword;
        private DevExpress.XtraEditors.LabelControl lblServerPassword;
        private DevExpress.XtraEditors.TextEdit txtServerLogin;
        private DevExpress.XtraEditors.LabelControl lblServerLogin;
        private DevExpress.XtraEditors.CheckEdit chkActive;
        private DevExpress.XtraEditors.LabelControl lblBitRate;
        private DevExpress.XtraEditors.SpinEdit txtCostPerViewer;
        private DevExpress.XtraEditors.LabelControl lblTimeZone;
        private DevExpress.XtraEditors.SpinEdit txtMaxViewers;
        private DevExpress.XtraEditors.GroupControl groupLog;
        private DevExpress.XtraEditors.CheckEdit chkGeolocate;
        private DevExpress.XtraEditors.LabelControl lblPlayers;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkComboPlayers;
        /// <summary>
        /// Wired to BtnOk_Click and set as the form's AcceptButton, so pressing Enter runs the same
        /// checks and save as clicking OK.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnTestFtp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblEventTypes;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkComboEventTypes;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabGeneralSettings;
        private DevExpress.XtraTab.XtraTabPage tabFtp;
        private DevExpress.XtraTab.XtraTabPage tabLogs;
        private DevExpress.XtraEditors.SpinEdit spinFtpPort;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtFtpHost;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtLogin;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtFtpFilename;
        /// <summary>
        /// Labelled "List ..." but runs BtnTestFtpSettings_Click, the FTP test. File browsing is on
        /// btnGetFilename.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnListPendingLogs;
        private DevExpress.XtraEditors.CheckEdit chkFtpEnabled;
        private DevExpress.XtraEditors.ListBoxControl lstLogs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem positionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Supplies F1 help from Data.Default.DocumentationFile. The topic is EditStream.htm unless
        /// the constructor switches it to ViewStream.htm for view mode.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private DevExpress.XtraTab.XtraTabPage tabSources;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.MemoEdit memSources;
        private DevExpress.XtraTab.XtraTabPage tabSessions;
        private DevExpress.XtraEditors.CheckEdit chkMonitorSpecific;
        private DevExpress.XtraEditors.LabelControl lblNotifyPage;
        private DevExpress.XtraEditors.TextEdit txtNotifyPage;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtNotifyEmail;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Capped at 100 by MaxValue, and enabled only while chkNotifyLoadProblem is checked, both
        /// at load and on each CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinLoadThreshold;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit spinReachThreshold;
        private DevExpress.XtraEditors.CheckEdit chkNotifyLoadProblem;
        private DevExpress.XtraEditors.CheckEdit chkGroupNotifications;
        /// <summary>
        /// Enabled only while chkMonitorSpecific is checked, both at load and on each
        /// CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupSessions;
        private DevExpress.XtraEditors.CheckEdit chkCheckExistingSessions;
        private DevExpress.XtraEditors.SpinEdit spinOverlap;
        private DevExpress.XtraEditors.LabelControl lblOverlap;
        private DevExpress.XtraEditors.CheckEdit chkCalculatePeaks;
        /// <summary>
        /// The Connection group on the Stream tab. It is hidden when the dialog persists changes
        /// and shown in view mode.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.SpinEdit txtBitRate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnTestStream;
        private DevExpress.XtraEditors.SimpleButton btnGetFilename;
    }
}
