/*
 * Edits user settings in a dialog. The spin and check editors are bound to the shared application
 * settings object, so edits go straight into it. Run-at-logon is read from and written to the
 * current user's Run registry key. Skin and style choices are applied to this form at once as a
 * preview and copied into settings only on OK. OK saves everything and updates the Run entry,
 * Cancel reloads settings so bound edits are dropped, and showing and closing the form are logged
 * as usage events.
 */
using System;
using System.Collections.Generic;
using BriveZo.Core.Win.Licensing;
using Microsoft.Win32;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using BriveZo.Core.Win.Logging;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;


using BriveZo.Dashboard.Presentation;


public sealed class SettingsForm : DevExpress.XtraEditors.XtraForm
{
	#region Member Fields

	/// <summary>
	/// Writable Run key opened by the constructor and written by OK; stays null if opening fails.
	/// </summary>
	private RegistryKey m_StartupRegistryKey;
	public AgileComponents.DataConnection.DataConnectionControl dataConnectionControl;

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.GroupControl generalGroupControl;
	private DevExpress.XtraEditors.SimpleButton OK_Button;
	private DevExpress.XtraEditors.SimpleButton Cancel_Button;
	private DevExpress.XtraEditors.SimpleButton dataConnectionButton;
	private DevExpress.XtraEditors.LabelControl dayIntervalUnitLabel;
	private DevExpress.XtraEditors.LabelControl dayIntervalLabel;
	private DevExpress.XtraEditors.SpinEdit spinDayInterval;
	private DevExpress.XtraEditors.CheckEdit showDeveloperMenuCheckEdit;
	private DevExpress.XtraEditors.CheckEdit checkOnSystemStart;
	private DevExpress.XtraEditors.SpinEdit spinRefresh;
	private DevExpress.XtraEditors.LabelControl refreshLabel;
	private DevExpress.XtraEditors.LabelControl refreshUnitLabel;
	private System.Windows.Forms.HelpProvider helpProvider;
	private DevExpress.XtraEditors.LabelControl skinLabel;
	private DevExpress.XtraEditors.ComboBoxEdit ImageComboBoxEdit;
	private DevExpress.XtraEditors.ComboBoxEdit StyleImageComboBoxEdit;
	private DevExpress.XtraEditors.LabelControl styleLabel;
	private DevExpress.XtraEditors.GroupControl TBRGrouopControl;
	private DevExpress.XtraEditors.CheckEdit showProductionMenuCheckEdit;
	private DevExpress.XtraEditors.LabelControl abilityFilterUnitLabel;
	private DevExpress.XtraEditors.SpinEdit spinAbilityFilter;
	private DevExpress.XtraEditors.LabelControl abilityFilterLabel;
	private DevExpress.XtraEditors.CheckEdit extraOptionCheckEdit;

	#endregion

	#region Constructors

	public SettingsForm(bool DataConnectionSettings)
	{
		InitializeComponent();
		// Two-way bindings write edits into Settings.Default before OK is pressed, which is why
		// Cancel must reload.
		spinDayInterval.DataBindings.Add("Value", BriveZo.Dashboard.Properties.Settings.Default, "DayInterval");
		spinRefresh.DataBindings.Add("Value", BriveZo.Dashboard.Properties.Settings.Default, "RefreshMinuteInterval");
		showDeveloperMenuCheckEdit.DataBindings.Add("Checked", BriveZo.Dashboard.Properties.Settings.Default, "ShowDeveloperMenu");
		showProductionMenuCheckEdit.DataBindings.Add("Checked", BriveZo.Dashboard.Properties.Settings.Default, "ShowResearchMenu");
		spinAbilityFilter.DataBindings.Add("Value", BriveZo.Dashboard.Properties.Settings.Default, "AbilityFilter");
		extraOptionCheckEdit.DataBindings.Add("Checked", BriveZo.Dashboard.Properties.Settings.Default, StringDecoder.ResolveString(1222092825));

		try
		{
			// This program's entry in the Run key is named after ProductName and holds the
			// executable path; the key is opened writable so OK can change it.
			m_StartupRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
			// If the key is missing, OpenSubKey returns null and this call throws into the catch
			// below.
			if (m_StartupRegistryKey.GetValue(System.Windows.Forms.Application.ProductName) == null)
			{
				checkOnSystemStart.Checked = false;
			}
			else
			{
				checkOnSystemStart.Checked = true;
			}
		}
		catch
		{
			// If the key can't be opened or read, the box is disabled and OK leaves the registry
			// alone.
			checkOnSystemStart.Enabled = false;
		}
        if (Parent == null)
        {
            // Loads the saved skin and style into this form's own look and feel instead of the
            // application default.
            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.SkinName = BriveZo.Dashboard.Properties.Settings.Default.SkinName;
            LookAndFeel.Style = BriveZo.Dashboard.Properties.Settings.Default.Style;
        }
		foreach (SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
		{
            ImageComboBoxEdit.Properties.Items.Add(skin.SkinName);
		}
        ImageComboBoxEdit.EditValue = LookAndFeel.ActiveSkinName;
		// Items are LookAndFeelStyle values, so the style handler can cast SelectedItem back to
		// that type.
		foreach (LookAndFeelStyle style in Enum.GetValues(typeof(LookAndFeelStyle)))
		{
            StyleImageComboBoxEdit.Properties.Items.Add(style);
		}
        StyleImageComboBoxEdit.EditValue = BriveZo.Dashboard.Properties.Settings.Default.Style;
		// In the standard deployment edition the whole skin and style group is disabled.
		if (Program.GetLicense().Edition == ProductEdition.StandardDeployment)
		{
            TBRGrouopControl.Enabled = false;
		}
	}

	#endregion

	#region Private Methods

	private void OK_Button_Click(object sender, EventArgs e)
	{
		// Skin and style aren't data-bound, so the previewed values are copied from the form
		// before Save.
		BriveZo.Dashboard.Properties.Settings.Default.SkinName = LookAndFeel.SkinName;
		BriveZo.Dashboard.Properties.Settings.Default.Style = LookAndFeel.Style;
		BriveZo.Dashboard.Properties.Settings.Default.Save();
		if (checkOnSystemStart.Enabled && m_StartupRegistryKey != null)
		{
			if (checkOnSystemStart.Checked)
			{
				m_StartupRegistryKey.SetValue(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ExecutablePath.ToString());
			}
			else
			{
				// The false argument means that a missing entry raises no error.
				m_StartupRegistryKey.DeleteValue(System.Windows.Forms.Application.ProductName, false);
			}
		}
		Close();
	}

	private void Cancel_Button_Click(object sender, EventArgs e)
	{
		// Discards bound edits that were not saved, restoring the stored values in the shared
		// settings object.
		BriveZo.Dashboard.Properties.Settings.Default.Reload();
		Close();
	}

	private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
	{
		LookAndFeel.UseDefaultLookAndFeel = false;
		LookAndFeel.SkinName = ImageComboBoxEdit.Text;
	}

	private void StyleImageComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
	{
		LookAndFeel.UseDefaultLookAndFeel = false;
		LookAndFeel.Style = (LookAndFeelStyle)StyleImageComboBoxEdit.SelectedItem;
		// Skins apply only under the Skin style, so the skin list is enabled only then.
		ImageComboBoxEdit.Enabled = LookAndFeel.Style == LookAndFeelStyle.Skin;
	}

    #endregion

    #region Form Logging
    private void Form_UserSettings_FormClosed( object sender, FormClosedEventArgs e )
    {
        NorlaTiaHelper.LogUsageAsync( "Settings", GetType().ToString() );
    }

    private void Form_UserSettings_Shown( object sender, EventArgs e )
    {
        NorlaTiaHelper.LogUsageAsync( "SettingsShown", GetType().ToString() );
    }
    #endregion

	#region Windows Form Designer generated code

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		if (disposing && m_StartupRegistryKey != null)
		{
			m_StartupRegistryKey.Close();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
		this.TBRGrouopControl = new DevExpress.XtraEditors.GroupControl();
		this.ImageComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
		this.StyleImageComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
		this.styleLabel = new DevExpress.XtraEditors.LabelControl();
		this.skinLabel = new DevExpress.XtraEditors.LabelControl();
		this.generalGroupControl = new DevExpress.XtraEditors.GroupControl();
		this.extraOptionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		this.abilityFilterUnitLabel = new DevExpress.XtraEditors.LabelControl();
		this.spinAbilityFilter = new DevExpress.XtraEditors.SpinEdit();
		this.abilityFilterLabel = new DevExpress.XtraEditors.LabelControl();
		this.showProductionMenuCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		this.spinRefresh = new DevExpress.XtraEditors.SpinEdit();
		this.refreshLabel = new DevExpress.XtraEditors.LabelControl();
		this.refreshUnitLabel = new DevExpress.XtraEditors.LabelControl();
		this.checkOnSystemStart = new DevExpress.XtraEditors.CheckEdit();
		this.showDeveloperMenuCheckEdit = new DevExpress.XtraEditors.CheckEdit();
		this.dayIntervalUnitLabel = new DevExpress.XtraEditors.LabelControl();
		this.dayIntervalLabel = new DevExpress.XtraEditors.LabelControl();
		this.spinDayInterval = new DevExpress.XtraEditors.SpinEdit();
		this.OK_Button = new DevExpress.XtraEditors.SimpleButton();
		this.Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
		this.dataConnectionButton = new DevExpress.XtraEditors.SimpleButton();
		this.helpProvider = new System.Windows.Forms.HelpProvider();
		((System.ComponentModel.ISupportInitialize)(this.TBRGrouopControl)).BeginInit();
		this.TBRGrouopControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ImageComboBoxEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.StyleImageComboBoxEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).BeginInit();
		this.generalGroupControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.extraOptionCheckEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinAbilityFilter.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.showProductionMenuCheckEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinRefresh.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.checkOnSystemStart.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.showDeveloperMenuCheckEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.spinDayInterval.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// TBRGrouopControl
		// 
		this.TBRGrouopControl.Controls.Add(this.ImageComboBoxEdit);
		this.TBRGrouopControl.Controls.Add(this.StyleImageComboBoxEdit);
		this.TBRGrouopControl.Controls.Add(this.styleLabel);
		this.TBRGrouopControl.Controls.Add(this.skinLabel);
		this.TBRGrouopControl.Location = new System.Drawing.Point(8, 205);
		this.TBRGrouopControl.Name = StringDecoder.ResolveString(1222092944);
		this.TBRGrouopControl.Size = new System.Drawing.Size(368, 90);
		this.TBRGrouopControl.TabIndex = 1;
		this.TBRGrouopControl.Text = StringDecoder.ResolveString(1222093182);
		// 
		// ImageComboBoxEdit
		// 
		this.ImageComboBoxEdit.Location = new System.Drawing.Point(47, 56);
		this.ImageComboBoxEdit.Name = StringDecoder.ResolveString(1222093133);
		this.ImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.ImageComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.ImageComboBoxEdit.Size = new System.Drawing.Size(126, 20);
		this.ImageComboBoxEdit.TabIndex = 3;
		this.ImageComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
		// 
		// StyleImageComboBoxEdit
		// 
		this.StyleImageComboBoxEdit.Location = new System.Drawing.Point(47, 30);
		this.StyleImageComboBoxEdit.Name = StringDecoder.ResolveString(1222093136);
		this.StyleImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.StyleImageComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.StyleImageComboBoxEdit.Size = new System.Drawing.Size(126, 20);
		this.StyleImageComboBoxEdit.TabIndex = 1;
		this.StyleImageComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.StyleImageComboBoxEdit_SelectedIndexChanged);
		// 
		// styleLabel
		// 
		this.styleLabel.Location = new System.Drawing.Point(9, 33);
		this.styleLabel.Name = StringDecoder.ResolveString(1222093092);
		this.styleLabel.Size = new System.Drawing.Size(28, 13);
		this.styleLabel.TabIndex = 0;
		this.styleLabel.Text = StringDecoder.ResolveString(1222093109);
		// 
		// skinLabel
		// 
		this.skinLabel.Location = new System.Drawing.Point(9, 59);
		this.skinLabel.Name = StringDecoder.ResolveString(1222093062);
		this.skinLabel.Size = new System.Drawing.Size(23, 13);
		this.skinLabel.TabIndex = 2;
		this.skinLabel.Text = StringDecoder.ResolveString(1222093290);
		// 
		// generalGroupControl
		// 
		this.generalGroupControl.Controls.Add(this.extraOptionCheckEdit);
		this.generalGroupControl.Controls.Add(this.abilityFilterUnitLabel);
		this.generalGroupControl.Controls.Add(this.spinAbilityFilter);
		this.generalGroupControl.Controls.Add(this.abilityFilterLabel);
		this.generalGroupControl.Controls.Add(this.showProductionMenuCheckEdit);
		this.generalGroupControl.Controls.Add(this.spinRefresh);
		this.generalGroupControl.Controls.Add(this.refreshLabel);
		this.generalGroupControl.Controls.Add(this.refreshUnitLabel);
		this.generalGroupControl.Controls.Add(this.checkOnSystemStart);
		this.generalGroupControl.Controls.Add(this.showDeveloperMenuCheckEdit);
		this.generalGroupControl.Controls.Add(this.dayIntervalUnitLabel);
		this.generalGroupControl.Controls.Add(this.dayIntervalLabel);
		this.generalGroupControl.Controls.Add(this.spinDayInterval);
		this.generalGroupControl.Location = new System.Drawing.Point(8, 12);
		this.generalGroupControl.Name = StringDecoder.ResolveString(1222093286);
		this.generalGroupControl.Size = new System.Drawing.Size(368, 189);
		this.generalGroupControl.TabIndex = 0;
		this.generalGroupControl.Text = StringDecoder.ResolveString(1222093257);
		// 
		// extraOptionCheckEdit
		// 
		this.extraOptionCheckEdit.Location = new System.Drawing.Point(9, 162);
		this.extraOptionCheckEdit.Name = StringDecoder.ResolveString(1222093272);
		this.extraOptionCheckEdit.Properties.Caption = StringDecoder.ResolveString(1222093246);
		this.extraOptionCheckEdit.Size = new System.Drawing.Size(206, 19);
		this.extraOptionCheckEdit.TabIndex = 14;
		// 
		// abilityFilterUnitLabel
		// 
		this.abilityFilterUnitLabel.Location = new System.Drawing.Point(321, 52);
		this.abilityFilterUnitLabel.Name = StringDecoder.ResolveString(1222093207);
		this.abilityFilterUnitLabel.Size = new System.Drawing.Size(29, 13);
		this.abilityFilterUnitLabel.TabIndex = 8;
		this.abilityFilterUnitLabel.Text = StringDecoder.ResolveString(1222094459);
		// 
		// spinAbilityFilter
		// 
		this.spinAbilityFilter.EditValue = new decimal(new int[] {
			20,
			0,
			0,
			0});
		this.spinAbilityFilter.Location = new System.Drawing.Point(264, 49);
		this.spinAbilityFilter.Name = StringDecoder.ResolveString(1222094452);
		this.spinAbilityFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.spinAbilityFilter.Properties.Mask.EditMask = StringDecoder.ResolveString(1222094416);
		this.spinAbilityFilter.Size = new System.Drawing.Size(51, 20);
		this.spinAbilityFilter.TabIndex = 7;
		// 
		// abilityFilterLabel
		// 
		this.abilityFilterLabel.Location = new System.Drawing.Point(264, 30);
		this.abilityFilterLabel.Name = StringDecoder.ResolveString(1222094377);
		this.abilityFilterLabel.Size = new System.Drawing.Size(73, 13);
		this.abilityFilterLabel.TabIndex = 6;
		this.abilityFilterLabel.Text = StringDecoder.ResolveString(1222094397);
		// 
		// showProductionMenuCheckEdit
		// 
		this.showProductionMenuCheckEdit.Location = new System.Drawing.Point(9, 138);
		this.showProductionMenuCheckEdit.Name = StringDecoder.ResolveString(1222094343);
		this.showProductionMenuCheckEdit.Properties.Caption = StringDecoder.ResolveString(1222094578);
		this.showProductionMenuCheckEdit.Size = new System.Drawing.Size(216, 19);
		this.showProductionMenuCheckEdit.TabIndex = 13;
		// 
		// spinRefresh
		// 
		this.spinRefresh.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
		this.spinRefresh.Location = new System.Drawing.Point(110, 49);
		this.spinRefresh.Name = StringDecoder.ResolveString(1222094505);
		this.spinRefresh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.spinRefresh.Properties.Mask.EditMask = StringDecoder.ResolveString(1222094416);
		this.spinRefresh.Size = new System.Drawing.Size(100, 20);
		this.spinRefresh.TabIndex = 4;
		// 
		// refreshLabel
		// 
		this.refreshLabel.Location = new System.Drawing.Point(110, 30);
		this.refreshLabel.Name = StringDecoder.ResolveString(1222094478);
		this.refreshLabel.Size = new System.Drawing.Size(105, 13);
		this.refreshLabel.TabIndex = 3;
		this.refreshLabel.Text = StringDecoder.ResolveString(1222094696);
		// 
		// refreshUnitLabel
		// 
		this.refreshUnitLabel.Location = new System.Drawing.Point(216, 52);
		this.refreshUnitLabel.Name = StringDecoder.ResolveString(1222094708);
		this.refreshUnitLabel.Size = new System.Drawing.Size(29, 13);
		this.refreshUnitLabel.TabIndex = 5;
		this.refreshUnitLabel.Text = StringDecoder.ResolveString(1222094459);
		// 
		// checkOnSystemStart
		// 
		this.checkOnSystemStart.Location = new System.Drawing.Point(9, 89);
		this.checkOnSystemStart.Name = StringDecoder.ResolveString(1222094680);
		this.checkOnSystemStart.Properties.Caption = StringDecoder.ResolveString(1222094652);
		this.checkOnSystemStart.Size = new System.Drawing.Size(155, 19);
		this.checkOnSystemStart.TabIndex = 9;
		// 
		// showDeveloperMenuCheckEdit
		// 
		this.showDeveloperMenuCheckEdit.Location = new System.Drawing.Point(9, 113);
		this.showDeveloperMenuCheckEdit.Name = StringDecoder.ResolveString(1222094617);
		this.showDeveloperMenuCheckEdit.Properties.Caption = StringDecoder.ResolveString(1222094841);
		this.showDeveloperMenuCheckEdit.Size = new System.Drawing.Size(155, 19);
		this.showDeveloperMenuCheckEdit.TabIndex = 11;
		// 
		// dayIntervalUnitLabel
		// 
		this.dayIntervalUnitLabel.Location = new System.Drawing.Point(66, 52);
		this.dayIntervalUnitLabel.Name = StringDecoder.ResolveString(1222094809);
		this.dayIntervalUnitLabel.Size = new System.Drawing.Size(29, 13);
		this.dayIntervalUnitLabel.TabIndex = 2;
		this.dayIntervalUnitLabel.Text = StringDecoder.ResolveString(1222094459);
		// 
		// dayIntervalLabel
		// 
		this.dayIntervalLabel.Location = new System.Drawing.Point(11, 30);
		this.dayIntervalLabel.Name = StringDecoder.ResolveString(1222094764);
		this.dayIntervalLabel.Size = new System.Drawing.Size(79, 13);
		this.dayIntervalLabel.TabIndex = 0;
		this.dayIntervalLabel.Text = StringDecoder.ResolveString(1222094772);
		// 
		// spinDayInterval
		// 
		this.spinDayInterval.EditValue = new decimal(new int[] {
			30,
			0,
			0,
			0});
		this.spinDayInterval.Location = new System.Drawing.Point(9, 49);
		this.spinDayInterval.Name = StringDecoder.ResolveString(1222094750);
		this.spinDayInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.spinDayInterval.Properties.Mask.EditMask = StringDecoder.ResolveString(1222094416);
		this.spinDayInterval.Size = new System.Drawing.Size(51, 20);
		this.spinDayInterval.TabIndex = 1;
		// 
		// OK_Button
		// 
		this.OK_Button.Location = new System.Drawing.Point(301, 301);
		this.OK_Button.Name = StringDecoder.ResolveString(1222093945);
		this.OK_Button.Size = new System.Drawing.Size(75, 23);
		this.OK_Button.TabIndex = 3;
		this.OK_Button.Text = StringDecoder.ResolveString(1222093896);
		this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
		// 
		// Cancel_Button
		// 
		this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Cancel_Button.Location = new System.Drawing.Point(220, 301);
		this.Cancel_Button.Name = StringDecoder.ResolveString(1222093894);
		this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
		this.Cancel_Button.TabIndex = 2;
		this.Cancel_Button.Text = StringDecoder.ResolveString(1222093909);
		this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
		// 
		// dataConnectionButton
		// 
		this.dataConnectionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.dataConnectionButton.Location = new System.Drawing.Point(8, 301);
		this.dataConnectionButton.Name = StringDecoder.ResolveString(1222093863);
		this.dataConnectionButton.Size = new System.Drawing.Size(91, 23);
		this.dataConnectionButton.TabIndex = 1;
		this.dataConnectionButton.Text = StringDecoder.ResolveString(1222093826);
		// 
		// helpProvider
		// 
		this.helpProvider.HelpNamespace = StringDecoder.ResolveString(1222094058);
		// 
		// SettingsForm
		// 
		this.AcceptButton = this.OK_Button;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.Cancel_Button;
		this.ClientSize = new System.Drawing.Size(384, 334);
		this.Controls.Add(this.TBRGrouopControl);
		this.Controls.Add(this.dataConnectionButton);
		this.Controls.Add(this.generalGroupControl);
		this.Controls.Add(this.Cancel_Button);
		this.Controls.Add(this.OK_Button);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.helpProvider.SetHelpKeyword(this, StringDecoder.ResolveString(1222094066));
		this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.ResolveString(1222094047))));
		this.Name = StringDecoder.ResolveString(1222093996);
		this.helpProvider.SetShowHelp(this, true);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.ResolveString(1222094003);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_UserSettings_FormClosed);
		this.Shown += new System.EventHandler(this.Form_UserSettings_Shown);
		((System.ComponentModel.ISupportInitialize)(this.TBRGrouopControl)).EndInit();
		this.TBRGrouopControl.ResumeLayout(false);
		this.TBRGrouopControl.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ImageComboBoxEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.StyleImageComboBoxEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).EndInit();
		this.generalGroupControl.ResumeLayout(false);
		this.generalGroupControl.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.extraOptionCheckEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinAbilityFilter.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.showProductionMenuCheckEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinRefresh.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.checkOnSystemStart.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.showDeveloperMenuCheckEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.spinDayInterval.Properties)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
