/*
 * Shows a settings dialog that edits the application's saved user settings and previews look
 * changes on itself. The constructor binds editors directly to Properties.Settings.Default, fills
 * the skin, style and logo-sizing lists, loads the logo, and disables groups according to the
 * license edition. Skin and style picks are applied to the form's LookAndFeel at once, and the
 * chosen logo path is held in _logoFilename. OK copies these into the settings and calls Save;
 * Cancel calls Reload, which discards bound edits made while the dialog was open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Licensing;
using BriveZo.Resources;
using Image=System.Drawing.Image;

namespace BriveZo.Reporter.Presentation
{
    public sealed class SettingsForm 
        : XtraForm
    {
        /// <summary>
        /// Path of the chosen logo. An empty value means the bundled logo is shown, and OK saves
        /// that empty value so the default is used next time.
        /// </summary>
        private string _logoFilename = string.Empty;

        /// <summary>
        /// Controls must exist before the bindings below are added. The skin list is filled after
        /// LookAndFeel is set, so the selection reflects ActiveSkinName.
        /// </summary>
        public SettingsForm(bool showLogoStep)
        {
            InitializeComponent();

            // These bindings write into the shared settings object, not into a copy. Nothing
            // reaches disk until OK calls Save, and Cancel undoes the changes with Reload.
            this.colorEditPrimary.DataBindings.Add("EditValue", Properties.Settings.Default, "PrimaryColor");
            this.colorEditSecondary.DataBindings.Add("EditValue", Properties.Settings.Default, "SecondaryColor");
            this.colorEditAccent.DataBindings.Add("EditValue", Properties.Settings.Default, "AccentColor");
            this.colorEditWindowTitle.DataBindings.Add("EditValue", Properties.Settings.Default, "WindowTitleColor");
            
            this.detailTitleEditFont.DataBindings.Add("EditValue", Properties.Settings.Default, "WindowTitleFontName");
            this.comboEditDetailTitleStyle.DataBindings.Add("EditValue", Properties.Settings.Default, "WindowTitleFontStyle");
            this.comboEditTitleFontStyle.DataBindings.Add("EditValue", Properties.Settings.Default, "MasterTitleFontStyle");
            this.titleEditFont.DataBindings.Add("EditValue", Properties.Settings.Default, "MasterTitleFontName");
            this.comboEditFontStyle.DataBindings.Add("EditValue", Properties.Settings.Default, "WindowTitleFontStyle");
            this.comboEditTitleFont.DataBindings.Add("EditValue", Properties.Settings.Default, "WindowTitleFontName");
            // The property name comes from a resource lookup at run time. Both master-title
            // editors use the same lookup, so they edit one setting.
            this.comboBoxEditMasterTitleFont.DataBindings.Add("EditValue", Properties.Settings.Default, ResourceStrings.GetString(2007273903));
            this.comboBoxEditMasterTitle.DataBindings.Add("EditValue", Properties.Settings.Default, ResourceStrings.GetString(2007273903));

            // Boolean settings bind to Checked rather than EditValue.
            this.checkEditRefreshRate.DataBindings.Add("Checked", Properties.Settings.Default, "RefreshAllWhenFilterChanged");
            this.checkEditUseParameterHistory.DataBindings.Add("Checked", Properties.Settings.Default, "UseParameterHistory");

            this.spinEditMaxParameterHistorySize.DataBindings.Add("EditValue", Properties.Settings.Default, "MaxParameterHistorySize");
            this.checkEditTruncateNames.DataBindings.Add("Checked", Properties.Settings.Default, "TruncatePersonNames");

            if (Parent == null)
            {
                // The form stops following the default look and takes its skin and style from
                // saved settings. The handlers below then change only this form's appearance.
                LookAndFeel.UseDefaultLookAndFeel = false;
                LookAndFeel.SkinName = Properties.Settings.Default.SkinName;
                LookAndFeel.Style = Properties.Settings.Default.Style;
            }

            foreach(SkinContainer item in SkinManager.Default.Skins)
            {
                comboBoxEditSkin.Properties.Items.Add(item.SkinName);
            }

            comboBoxEditSkin.EditValue = LookAndFeel.ActiveSkinName;


            // The items are added as enum values, not strings, so
            // comboBoxStyle_SelectedIndexChanged can cast SelectedItem straight back to
            // LookAndFeelStyle.
            foreach (LookAndFeelStyle item in System.Enum.GetValues(typeof(LookAndFeelStyle)))
            {
                comboBoxEditStyle.Properties.Items.Add(item);
            }

            comboBoxEditStyle.EditValue = Properties.Settings.Default.Style;

            // The file is loaded only if the path is set and exists. Otherwise the bundled logo is
            // shown and _logoFilename stays empty.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LogoFilename) && System.IO.File.Exists(Properties.Settings.Default.LogoFilename))
            {
                this._logoFilename = Properties.Settings.Default.LogoFilename;
                this.pictureBoxLogo.Image = Image.FromFile(Properties.Settings.Default.LogoFilename);
            }
            else
            {
                this.pictureBoxLogo.Image = global::BriveZo.Resources.Properties.Resources.brivezo_logo_fullcolorl;
            }

            foreach (PictureBoxSizeMode item in System.Enum.GetValues(typeof(PictureBoxSizeMode)))
            {
                comboBoxEditLogoSizing.Properties.Items.Add(item);
            }

            try
            {
                // The parse ignores case, so a stored "stretchimage" becomes StretchImage. A null,
                // empty or unknown value throws, and the catch falls back to Zoom.
                this.comboBoxEditLogoSizing.EditValue = (PictureBoxSizeMode)System.Enum.Parse(typeof(PictureBoxSizeMode), Properties.Settings.Default.LogoSizing, true);
            }
            catch
            {
                this.comboBoxEditLogoSizing.EditValue = PictureBoxSizeMode.Zoom;
            }

            // Standard and Professional editions lose the skin/style group. Premium keeps both
            // groups, and every other edition except Premium loses the logo group.
            if (Program.GetLicenseInfo2().Edition == ProductEdition.Standard || Program.GetLicenseInfo2().Edition == ProductEdition.Professional)
            {
                this.groupControlDevExpressStyleGroup.Enabled = false;
            }

            if (Program.GetLicenseInfo2().Edition != ProductEdition.Premium)
            {
                this.groupControlLogoFile.Enabled = false;
            }
        }
        
        private void radioButtonOk_Click(object sender, EventArgs e)
        {
            // LookAndFeel already holds the live preview from the combo handlers, so it is the
            // source of truth here, not the combo text.
            Properties.Settings.Default.SkinName = LookAndFeel.SkinName;
            Properties.Settings.Default.Style = LookAndFeel.Style;
            Properties.Settings.Default.LogoFilename = this._logoFilename;
            // A null selection is saved as "Zoom". Otherwise the enum name is stored, for example
            // "CenterImage", which the constructor later parses back.
            BriveZo.Reporter.Properties.Settings.Default.LogoSizing = this.comboBoxEditLogoSizing.EditValue != null ? ((PictureBoxSizeMode)this.comboBoxEditLogoSizing.EditValue).ToString() : PictureBoxSizeMode.Zoom.ToString();
            BriveZo.Reporter.Properties.Settings.Default.Save();
            Close();
        }
        
        /// <summary>
        /// The skin combo is enabled only when the Skin style is chosen, since a skin name has no
        /// effect under the other styles.
        /// </summary>
        private void comboBoxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.Style = (LookAndFeelStyle)comboBoxEditStyle.SelectedItem;
            comboBoxEditSkin.Enabled = LookAndFeel.Style == DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
        }
        
        /// <summary>
        /// The skin is applied by the combo's display text, which is the SkinName added in the
        /// constructor.
        /// </summary>
        private void comboBoxEditSkin_SelectedIndexChanged(object sender, EventArgs e)
        {
            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.SkinName = comboBoxEditSkin.Text;
        }
        
        /// <summary>
        /// This handler is wired to the Clear button. It resets only the logo preview, the path and
        /// the sizing mode. The change is not saved until OK.
        /// </summary>
        private void simpleButtonRestore_Click(object sender, EventArgs e)
        {
            this.pictureBoxLogo.Image = global::BriveZo.Resources.Properties.Resources.brivezo_logo_fullcolorl;
            this._logoFilename = string.Empty;
            this.comboBoxEditLogoSizing.EditValue = PictureBoxSizeMode.Zoom;
        }
        
        /// <summary>
        /// The image loads before the path is stored. If FromFile throws, _logoFilename keeps its
        /// previous value.
        /// </summary>
        private void simpleButtonBrowse_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == this.openFileDialogLogo.ShowDialog())
            {
                this.pictureBoxLogo.Image = Image.FromFile(this.openFileDialogLogo.FileName);
                this._logoFilename = this.openFileDialogLogo.FileName;
            }
        
        }
        
        /// <summary>
        /// The components container is released only when disposing is true and it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs. General holds fonts, colors, style/skin and reporting options. Logos
        /// holds the logo file and the parameter-history size. Inline handlers apply the logo
        /// sizing to the preview as soon as it changes, reload settings and close on Cancel, and
        /// log usage when the form is shown and closed. Escape triggers Cancel through
        /// CancelButton, and Enter triggers OK through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlDevExpressStyleGroup = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSkin = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelSkin = new DevExpress.XtraEditors.LabelControl();
            this.groupControlReporting = new DevExpress.XtraEditors.GroupControl();
            this.checkEditRefreshRate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTruncateNames = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseParameterHistory = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlAppearance = new DevExpress.XtraEditors.GroupControl();
            this.colorEditPrimary = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditSecondary = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditAccent = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditWindowTitle = new DevExpress.XtraEditors.ColorEdit();
            this.labelPrimaryColor = new DevExpress.XtraEditors.LabelControl();
            this.labelAccentColor = new DevExpress.XtraEditors.LabelControl();
            this.labelWindowTitleColor = new DevExpress.XtraEditors.LabelControl();
            this.labelSecondaryColor = new DevExpress.XtraEditors.LabelControl();
            this.groupControlFonts = new DevExpress.XtraEditors.GroupControl();
            this.labelFonts = new DevExpress.XtraEditors.LabelControl();
            this.titleEditFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboEditTitleFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboEditTitleFontStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMasterTitleFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboEditFontStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.detailTitleEditFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboEditDetailTitleStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelTitleFont = new DevExpress.XtraEditors.LabelControl();
            this.labelCaptionFontStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelStyleMaster = new DevExpress.XtraEditors.LabelControl();
            this.labelCaptionFont = new DevExpress.XtraEditors.LabelControl();
            this.labelStyleDetail = new DevExpress.XtraEditors.LabelControl();
            this.labelDetailFont = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMasterTitle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabPageLogos = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlErrorLogging = new DevExpress.XtraEditors.GroupControl();
            this.spinEditMaxParameterHistorySize = new DevExpress.XtraEditors.SpinEdit();
            this.labelMaxParameterHistorySize = new DevExpress.XtraEditors.LabelControl();
            this.groupControlLogoFile = new DevExpress.XtraEditors.GroupControl();
            this.labelLogoSizing = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditLogoSizing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonClearLogo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRestore = new DevExpress.XtraEditors.SimpleButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.openFileDialogLogo = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDevExpressStyleGroup)).BeginInit();
            this.groupControlDevExpressStyleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSkin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReporting)).BeginInit();
            this.groupControlReporting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTruncateNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseParameterHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRefreshRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAppearance)).BeginInit();
            this.groupControlAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPrimary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSecondary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditWindowTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAccent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFonts)).BeginInit();
            this.groupControlFonts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleEditFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditTitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditTitleFontStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasterTitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditFontStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTitleEditFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditDetailTitleStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasterTitle.Properties)).BeginInit();
            this.xtraTabPageLogos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlErrorLogging)).BeginInit();
            this.groupControlErrorLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxParameterHistorySize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLogoFile)).BeginInit();
            this.groupControlLogoFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLogoSizing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl1";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageGeneral;
            this.xtraTabControl.Size = new System.Drawing.Size(381, 474);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageGeneral,
            this.xtraTabPageLogos});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPageGeneral.Controls.Add(this.groupControlDevExpressStyleGroup);
            this.xtraTabPageGeneral.Controls.Add(this.groupControlReporting);
            this.xtraTabPageGeneral.Controls.Add(this.groupControlAppearance);
            this.xtraTabPageGeneral.Controls.Add(this.groupControlFonts);
            this.xtraTabPageGeneral.Name = "xtraTabPage1";
            this.xtraTabPageGeneral.Size = new System.Drawing.Size(377, 449);
            this.xtraTabPageGeneral.Text = "General";
            // 
            // groupControlDevExpressStyleGroup
            // 
            this.groupControlDevExpressStyleGroup.Controls.Add(this.comboBoxEditSkin);
            this.groupControlDevExpressStyleGroup.Controls.Add(this.comboBoxEditStyle);
            this.groupControlDevExpressStyleGroup.Controls.Add(this.labelStyle);
            this.groupControlDevExpressStyleGroup.Controls.Add(this.labelSkin);
            this.groupControlDevExpressStyleGroup.Location = new System.Drawing.Point(3, 281);
            this.groupControlDevExpressStyleGroup.Name = "groupControlDevExpressStyleGroup";
            this.groupControlDevExpressStyleGroup.Size = new System.Drawing.Size(368, 84);
            this.groupControlDevExpressStyleGroup.TabIndex = 2;
            this.groupControlDevExpressStyleGroup.Text = "DevExpress Style/Skin";
            // 
            // comboBoxEditSkin
            // 
            this.comboBoxEditSkin.Location = new System.Drawing.Point(47, 56);
            this.comboBoxEditSkin.Name = "comboBoxEditSkin";
            this.comboBoxEditSkin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSkin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSkin.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEditSkin.TabIndex = 3;
            this.comboBoxEditSkin.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSkin_SelectedIndexChanged);
            // 
            // comboBoxEditStyle
            // 
            this.comboBoxEditStyle.Location = new System.Drawing.Point(47, 30);
            this.comboBoxEditStyle.Name = "comboBoxEditStyle";
            this.comboBoxEditStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStyle.Size = new System.Drawing.Size(126, 20);
            this.comboBoxEditStyle.TabIndex = 1;
            this.comboBoxEditStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxStyle_SelectedIndexChanged);
            // 
            // labelStyle
            // 
            this.labelStyle.Location = new System.Drawing.Point(9, 33);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(28, 13);
            this.labelStyle.TabIndex = 0;
            this.labelStyle.Text = "Style:";
            // 
            // labelSkin
            // 
            this.labelSkin.Location = new System.Drawing.Point(9, 59);
            this.labelSkin.Name = "labelSkin";
            this.labelSkin.Size = new System.Drawing.Size(23, 13);
            this.labelSkin.TabIndex = 2;
            this.labelSkin.Text = "Skin:";
            // 
            // groupControlReporting
            // 
            this.groupControlReporting.Controls.Add(this.checkEditTruncateNames);
            this.groupControlReporting.Controls.Add(this.checkEditUseParameterHistory);
            this.groupControlReporting.Controls.Add(this.checkEditRefreshRate);
            this.groupControlReporting.Location = new System.Drawing.Point(3, 370);
            this.groupControlReporting.Name = "groupControlReporting";
            this.groupControlReporting.Size = new System.Drawing.Size(368, 76);
            this.groupControlReporting.TabIndex = 3;
            this.groupControlReporting.Text = "Reporting";
            // 
            // checkEditRefreshRate
            // 
            this.checkEditRefreshRate.Location = new System.Drawing.Point(15, 28);
            this.checkEditRefreshRate.Name = "checkEditRefreshRate";
            this.checkEditRefreshRate.Properties.Caption = "Refresh Report when parameters change";
            this.checkEditRefreshRate.Size = new System.Drawing.Size(139, 18);
            this.checkEditRefreshRate.TabIndex = 0;
            // 
            // checkEditTruncateNames
            // 
            this.checkEditTruncateNames.Location = new System.Drawing.Point(15, 52);
            this.checkEditTruncateNames.Name = "checkEditTruncateNames";
            this.checkEditTruncateNames.Properties.Caption = "Abbreviate person names in reports";
            this.checkEditTruncateNames.Size = new System.Drawing.Size(206, 18);
            this.checkEditTruncateNames.TabIndex = 2;
            // 
            // checkEditUseParameterHistory
            // 
            this.checkEditUseParameterHistory.Location = new System.Drawing.Point(160, 28);
            this.checkEditUseParameterHistory.Name = "checkEditUseParameterHistory";
            this.checkEditUseParameterHistory.Properties.Caption = "Save report parameters in a history";
            this.checkEditUseParameterHistory.Size = new System.Drawing.Size(206, 18);
            this.checkEditUseParameterHistory.TabIndex = 1;
            // 
            // groupControlAppearance
            // 
            this.groupControlAppearance.Controls.Add(this.colorEditPrimary);
            this.groupControlAppearance.Controls.Add(this.colorEditSecondary);
            this.groupControlAppearance.Controls.Add(this.colorEditAccent);
            this.groupControlAppearance.Controls.Add(this.colorEditWindowTitle);
            this.groupControlAppearance.Controls.Add(this.labelWindowTitleColor);
            this.groupControlAppearance.Controls.Add(this.labelPrimaryColor);
            this.groupControlAppearance.Controls.Add(this.labelAccentColor);
            this.groupControlAppearance.Controls.Add(this.labelSecondaryColor);
            this.groupControlAppearance.Location = new System.Drawing.Point(3, 193);
            this.groupControlAppearance.Name = "groupControlAppearance";
            this.groupControlAppearance.Size = new System.Drawing.Size(368, 83);
            this.groupControlAppearance.TabIndex = 1;
            this.groupControlAppearance.Text = "Appearance";
            // 
            // colorEditPrimary
            // 
            this.colorEditPrimary.EditValue = System.Drawing.Color.Empty;
            this.colorEditPrimary.Location = new System.Drawing.Point(54, 51);
            this.colorEditPrimary.Name = "colorEditPrimary";
            this.colorEditPrimary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditPrimary.Size = new System.Drawing.Size(100, 20);
            this.colorEditPrimary.TabIndex = 5;
            // 
            // colorEditSecondary
            // 
            this.colorEditSecondary.EditValue = System.Drawing.Color.Empty;
            this.colorEditSecondary.Location = new System.Drawing.Point(237, 51);
            this.colorEditSecondary.Name = "colorEditSecondary";
            this.colorEditSecondary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditSecondary.Size = new System.Drawing.Size(100, 20);
            this.colorEditSecondary.TabIndex = 7;
            // 
            // colorEditAccent
            // 
            this.colorEditAccent.EditValue = System.Drawing.Color.Empty;
            this.colorEditAccent.Location = new System.Drawing.Point(237, 25);
            this.colorEditAccent.Name = "colorEditAccent";
            this.colorEditAccent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditAccent.Size = new System.Drawing.Size(100, 20);
            this.colorEditAccent.TabIndex = 3;
            // 
            // colorEditWindowTitle
            // 
            this.colorEditWindowTitle.EditValue = System.Drawing.Color.Empty;
            this.colorEditWindowTitle.Location = new System.Drawing.Point(54, 25);
            this.colorEditWindowTitle.Name = "colorEditWindowTitle";
            this.colorEditWindowTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditWindowTitle.Size = new System.Drawing.Size(100, 20);
            this.colorEditWindowTitle.TabIndex = 1;
            // 
            // labelWindowTitleColor
            // 
            this.labelWindowTitleColor.Location = new System.Drawing.Point(167, 54);
            this.labelWindowTitleColor.Name = "labelWindowTitleColor";
            this.labelWindowTitleColor.Size = new System.Drawing.Size(64, 13);
            this.labelWindowTitleColor.TabIndex = 6;
            this.labelWindowTitleColor.Text = "Master Title:";
            // 
            // labelPrimaryColor
            // 
            this.labelPrimaryColor.Location = new System.Drawing.Point(5, 27);
            this.labelPrimaryColor.Name = "labelPrimaryColor";
            this.labelPrimaryColor.Size = new System.Drawing.Size(43, 13);
            this.labelPrimaryColor.TabIndex = 0;
            this.labelPrimaryColor.Text = "Window:";
            // 
            // labelAccentColor
            // 
            this.labelAccentColor.Location = new System.Drawing.Point(167, 28);
            this.labelAccentColor.Name = "labelAccentColor";
            this.labelAccentColor.Size = new System.Drawing.Size(62, 13);
            this.labelAccentColor.TabIndex = 2;
            this.labelAccentColor.Text = "Detail Title:";
            // 
            // labelSecondaryColor
            // 
            this.labelSecondaryColor.Location = new System.Drawing.Point(5, 54);
            this.labelSecondaryColor.Name = "labelSecondaryColor";
            this.labelSecondaryColor.Size = new System.Drawing.Size(22, 13);
            this.labelSecondaryColor.TabIndex = 4;
            this.labelSecondaryColor.Text = "Hint:";
            // 
            // groupControlFonts
            // 
            this.groupControlFonts.Controls.Add(this.labelFonts);
            this.groupControlFonts.Controls.Add(this.titleEditFont);
            this.groupControlFonts.Controls.Add(this.comboEditTitleFont);
            this.groupControlFonts.Controls.Add(this.comboEditTitleFontStyle);
            this.groupControlFonts.Controls.Add(this.comboBoxEditMasterTitleFont);
            this.groupControlFonts.Controls.Add(this.comboEditFontStyle);
            this.groupControlFonts.Controls.Add(this.detailTitleEditFont);
            this.groupControlFonts.Controls.Add(this.comboEditDetailTitleStyle);
            this.groupControlFonts.Controls.Add(this.labelTitleFont);
            this.groupControlFonts.Controls.Add(this.labelCaptionFontStyle);
            this.groupControlFonts.Controls.Add(this.labelStyleMaster);
            this.groupControlFonts.Controls.Add(this.labelCaptionFont);
            this.groupControlFonts.Controls.Add(this.labelStyleDetail);
            this.groupControlFonts.Controls.Add(this.labelDetailFont);
            this.groupControlFonts.Controls.Add(this.comboBoxEditMasterTitle);
            this.groupControlFonts.Location = new System.Drawing.Point(3, 3);
            this.groupControlFonts.Name = "groupControlFonts";
            this.groupControlFonts.Size = new System.Drawing.Size(368, 185);
            this.groupControlFonts.TabIndex = 0;
            this.groupControlFonts.Text = "Fonts";
            // 
            // labelFonts
            // 
            this.labelFonts.Appearance.Options.UseTextOptions = true;
            this.labelFonts.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelFonts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelFonts.Location = new System.Drawing.Point(5, 25);
            this.labelFonts.Name = "labelFonts";
            this.labelFonts.Size = new System.Drawing.Size(359, 33);
            this.labelFonts.TabIndex = 0;
            this.labelFonts.Text = "Changes to the fonts section will take effect the next time you start Caster Stat" +
                "s.";
            // 
            // titleEditFont
            // 
            this.titleEditFont.Location = new System.Drawing.Point(205, 157);
            this.titleEditFont.Name = "titleEditFont";
            this.titleEditFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.titleEditFont.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.titleEditFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.titleEditFont.Size = new System.Drawing.Size(120, 20);
            this.titleEditFont.TabIndex = 14;
            // 
            // comboEditTitleFont
            // 
            this.comboEditTitleFont.Location = new System.Drawing.Point(205, 131);
            this.comboEditTitleFont.Name = "comboEditTitleFont";
            this.comboEditTitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditTitleFont.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboEditTitleFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEditTitleFont.Size = new System.Drawing.Size(120, 20);
            this.comboEditTitleFont.TabIndex = 11;
            // 
            // comboEditTitleFontStyle
            // 
            this.comboEditTitleFontStyle.Location = new System.Drawing.Point(205, 104);
            this.comboEditTitleFontStyle.Name = "comboEditTitleFontStyle";
            this.comboEditTitleFontStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditTitleFontStyle.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboEditTitleFontStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEditTitleFontStyle.Size = new System.Drawing.Size(120, 20);
            this.comboEditTitleFontStyle.TabIndex = 8;
            // 
            // comboBoxEditMasterTitleFont
            // 
            this.comboBoxEditMasterTitleFont.Location = new System.Drawing.Point(205, 78);
            this.comboBoxEditMasterTitleFont.Name = ResourceStrings.GetString(2007275342);
            this.comboBoxEditMasterTitleFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMasterTitleFont.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboBoxEditMasterTitleFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMasterTitleFont.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditMasterTitleFont.TabIndex = 4;
            // 
            // comboEditFontStyle
            // 
            this.comboEditFontStyle.Location = new System.Drawing.Point(67, 157);
            this.comboEditFontStyle.Name = "comboEditFontStyle";
            this.comboEditFontStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditFontStyle.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboEditFontStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEditFontStyle.Size = new System.Drawing.Size(120, 20);
            this.comboEditFontStyle.TabIndex = 13;
            // 
            // detailTitleEditFont
            // 
            this.detailTitleEditFont.Location = new System.Drawing.Point(67, 131);
            this.detailTitleEditFont.Name = "detailTitleEditFont";
            this.detailTitleEditFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.detailTitleEditFont.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.detailTitleEditFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.detailTitleEditFont.Size = new System.Drawing.Size(120, 20);
            this.detailTitleEditFont.TabIndex = 10;
            // 
            // comboEditDetailTitleStyle
            // 
            this.comboEditDetailTitleStyle.Location = new System.Drawing.Point(67, 105);
            this.comboEditDetailTitleStyle.Name = "comboEditDetailTitleStyle";
            this.comboEditDetailTitleStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditDetailTitleStyle.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboEditDetailTitleStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEditDetailTitleStyle.Size = new System.Drawing.Size(120, 20);
            this.comboEditDetailTitleStyle.TabIndex = 7;
            // 
            // labelTitleFont
            // 
            this.labelTitleFont.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTitleFont.Appearance.Options.UseFont = true;
            this.labelTitleFont.Location = new System.Drawing.Point(219, 59);
            this.labelTitleFont.Name = "labelTitleFont";
            this.labelTitleFont.Size = new System.Drawing.Size(56, 13);
            this.labelTitleFont.TabIndex = 5;
            this.labelTitleFont.Text = "Master title";
            // 
            // labelCaptionFontStyle
            // 
            this.labelCaptionFontStyle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCaptionFontStyle.Appearance.Options.UseFont = true;
            this.labelCaptionFontStyle.Location = new System.Drawing.Point(81, 59);
            this.labelCaptionFontStyle.Name = "labelCaptionFontStyle";
            this.labelCaptionFontStyle.Size = new System.Drawing.Size(52, 13);
            this.labelCaptionFontStyle.TabIndex = 1;
            this.labelCaptionFontStyle.Text = "Style / Size";
            // 
            // labelStyleMaster
            // 
            this.labelStyleMaster.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelStyleMaster.Appearance.Options.UseFont = true;
            this.labelStyleMaster.Location = new System.Drawing.Point(9, 160);
            this.labelStyleMaster.Name = "labelStyleMaster";
            this.labelStyleMaster.Size = new System.Drawing.Size(42, 13);
            this.labelStyleMaster.TabIndex = 12;
            this.labelStyleMaster.Text = "Master:";
            // 
            // labelCaptionFont
            // 
            this.labelCaptionFont.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCaptionFont.Appearance.Options.UseFont = true;
            this.labelCaptionFont.Location = new System.Drawing.Point(15, 134);
            this.labelCaptionFont.Name = "labelCaptionFont";
            this.labelCaptionFont.Size = new System.Drawing.Size(36, 13);
            this.labelCaptionFont.TabIndex = 9;
            this.labelCaptionFont.Text = "Detail:";
            // 
            // labelStyleDetail
            // 
            this.labelStyleDetail.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelStyleDetail.Appearance.Options.UseFont = true;
            this.labelStyleDetail.Location = new System.Drawing.Point(14, 108);
            this.labelStyleDetail.Name = "labelStyleDetail";
            this.labelStyleDetail.Size = new System.Drawing.Size(35, 13);
            this.labelStyleDetail.TabIndex = 6;
            this.labelStyleDetail.Text = "Detail:";
            // 
            // labelDetailFont
            // 
            this.labelDetailFont.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelDetailFont.Appearance.Options.UseFont = true;
            this.labelDetailFont.Location = new System.Drawing.Point(13, 81);
            this.labelDetailFont.Name = "labelDetailFont";
            this.labelDetailFont.Size = new System.Drawing.Size(38, 13);
            this.labelDetailFont.TabIndex = 2;
            this.labelDetailFont.Text = "Detail: ";
            // 
            // comboBoxEditMasterTitle
            // 
            this.comboBoxEditMasterTitle.Location = new System.Drawing.Point(67, 78);
            this.comboBoxEditMasterTitle.Name = "comboBoxEditMasterTitle";
            this.comboBoxEditMasterTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMasterTitle.Properties.Items.AddRange(new object[] {
            "Impact",
            "Tahoma",
            "Segoe UI",
            "Segoe UI Light",
            "Segoe UI Semibold",
            "Segoe WP",
            "Verdana"});
            this.comboBoxEditMasterTitle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMasterTitle.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditMasterTitle.TabIndex = 3;
            // 
            // xtraTabPageLogos
            // 
            this.xtraTabPageLogos.Controls.Add(this.groupControlErrorLogging);
            this.xtraTabPageLogos.Controls.Add(this.groupControlLogoFile);
            this.xtraTabPageLogos.Name = "xtraTabPage2";
            this.xtraTabPageLogos.Size = new System.Drawing.Size(377, 449);
            this.xtraTabPageLogos.Text = "Logos";
            // 
            // groupControlErrorLogging
            // 
            this.groupControlErrorLogging.Controls.Add(this.spinEditMaxParameterHistorySize);
            this.groupControlErrorLogging.Controls.Add(this.labelMaxParameterHistorySize);
            this.groupControlErrorLogging.Location = new System.Drawing.Point(2, 252);
            this.groupControlErrorLogging.Name = "groupControlErrorLogging";
            this.groupControlErrorLogging.Size = new System.Drawing.Size(369, 100);
            this.groupControlErrorLogging.TabIndex = 1;
            this.groupControlErrorLogging.Text = "Parameter History";
            // 
            // spinEditMaxParameterHistorySize
            // 
            this.spinEditMaxParameterHistorySize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMaxParameterHistorySize.Location = new System.Drawing.Point(8, 47);
            this.spinEditMaxParameterHistorySize.Name = "spinEditMaxParameterHistorySize";
            this.spinEditMaxParameterHistorySize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxParameterHistorySize.Properties.Mask.EditMask = "F0";
            this.spinEditMaxParameterHistorySize.Size = new System.Drawing.Size(66, 20);
            this.spinEditMaxParameterHistorySize.TabIndex = 6;
            // 
            // labelMaxParameterHistorySize
            // 
            this.labelMaxParameterHistorySize.Location = new System.Drawing.Point(8, 28);
            this.labelMaxParameterHistorySize.Name = "labelMaxParameterHistorySize";
            this.labelMaxParameterHistorySize.Size = new System.Drawing.Size(95, 13);
            this.labelMaxParameterHistorySize.TabIndex = 5;
            this.labelMaxParameterHistorySize.Text = "History size in days:";
            // 
            // groupControlLogoFile
            // 
            this.groupControlLogoFile.Controls.Add(this.labelLogoSizing);
            this.groupControlLogoFile.Controls.Add(this.comboBoxEditLogoSizing);
            this.groupControlLogoFile.Controls.Add(this.simpleButtonClearLogo);
            this.groupControlLogoFile.Controls.Add(this.simpleButtonBrowse);
            this.groupControlLogoFile.Controls.Add(this.pictureBoxLogo);
            this.groupControlLogoFile.Location = new System.Drawing.Point(2, 3);
            this.groupControlLogoFile.Name = "groupControlLogoFile";
            this.groupControlLogoFile.Size = new System.Drawing.Size(369, 243);
            this.groupControlLogoFile.TabIndex = 0;
            this.groupControlLogoFile.Text = "Logo File";
            // 
            // labelLogoSizing
            // 
            this.labelLogoSizing.Location = new System.Drawing.Point(8, 216);
            this.labelLogoSizing.Name = "labelLogoSizing";
            this.labelLogoSizing.Size = new System.Drawing.Size(60, 13);
            this.labelLogoSizing.TabIndex = 4;
            this.labelLogoSizing.Text = "Logo sizing:";
            // 
            // comboBoxEditLogoSizing
            // 
            this.comboBoxEditLogoSizing.Location = new System.Drawing.Point(74, 213);
            this.comboBoxEditLogoSizing.Name = "comboBoxEditLogoSizing";
            this.comboBoxEditLogoSizing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLogoSizing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLogoSizing.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLogoSizing.TabIndex = 3;
            this.comboBoxEditLogoSizing.SelectedIndexChanged += new System.EventHandler(
            (sender, e) =>
            {
                this.pictureBoxLogo.SizeMode = (PictureBoxSizeMode)comboBoxEditLogoSizing.EditValue;
            });
            // 
            // simpleButtonClearLogo
            // 
            this.simpleButtonClearLogo.Location = new System.Drawing.Point(316, 54);
            this.simpleButtonClearLogo.Name = "simpleButtonClearLogo";
            this.simpleButtonClearLogo.Size = new System.Drawing.Size(49, 23);
            this.simpleButtonClearLogo.TabIndex = 2;
            this.simpleButtonClearLogo.Text = "Clear";
            this.simpleButtonClearLogo.Click += new System.EventHandler(this.simpleButtonRestore_Click);
            // 
            // simpleButtonBrowse
            // 
            this.simpleButtonBrowse.Location = new System.Drawing.Point(317, 25);
            this.simpleButtonBrowse.Name = "simpleButtonBrowse";
            this.simpleButtonBrowse.Size = new System.Drawing.Size(48, 23);
            this.simpleButtonBrowse.TabIndex = 1;
            this.simpleButtonBrowse.Text = "Edit...";
            this.simpleButtonBrowse.Click += new System.EventHandler(this.simpleButtonBrowse_Click);
            // 
            // pictureBoxLogo1
            // 
            this.pictureBoxLogo.InitialImage = ImageResources.GetBitmap05();
            this.pictureBoxLogo.Location = new System.Drawing.Point(5, 25);
            this.pictureBoxLogo.Name = "pictureBoxLogo1";
            this.pictureBoxLogo.Size = new System.Drawing.Size(305, 182);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Location = new System.Drawing.Point(301, 480);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 3;
            this.simpleButtonOk.Text = "Ok";
            this.simpleButtonOk.Click += new System.EventHandler(this.radioButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(220, 480);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(
                (sender, e) =>
                {
                    Properties.Settings.Default.Reload();
                    this.Close();
                });
            // 
            // simpleButtonRestore
            // 
            this.simpleButtonRestore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonRestore.Location = new System.Drawing.Point(4, 481);
            this.simpleButtonRestore.Name = "simpleButtonRestore";
            this.simpleButtonRestore.Size = new System.Drawing.Size(91, 23);
            this.simpleButtonRestore.TabIndex = 1;
            this.simpleButtonRestore.Text = "Restore Defaults...";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "BriveZoOptionsWindow.chm";
            // 
            // openFileDialogLogo
            // 
            this.openFileDialogLogo.Filter = "PNG files (*.png)|*.png";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(381, 508);
            this.Controls.Add(this.simpleButtonRestore);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.xtraTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler((sender, e) => NorlaTiaHelper.LogUsageAsync(@"SettingsForm.Close", this.GetType().ToString()));
            this.Shown += new System.EventHandler((sender, e) => NorlaTiaHelper.LogUsageAsync(@"SettingsForm.Show", this.GetType().ToString()));
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDevExpressStyleGroup)).EndInit();
            this.groupControlDevExpressStyleGroup.ResumeLayout(false);
            this.groupControlDevExpressStyleGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSkin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReporting)).EndInit();
            this.groupControlReporting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTruncateNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseParameterHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRefreshRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAppearance)).EndInit();
            this.groupControlAppearance.ResumeLayout(false);
            this.groupControlAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPrimary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSecondary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditAccent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditWindowTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFonts)).EndInit();
            this.groupControlFonts.ResumeLayout(false);
            this.groupControlFonts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleEditFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditTitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditTitleFontStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasterTitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditFontStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTitleEditFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditDetailTitleStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasterTitle.Properties)).EndInit();
            this.xtraTabPageLogos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlErrorLogging)).EndInit();
            this.groupControlErrorLogging.ResumeLayout(false);
            this.groupControlErrorLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxParameterHistorySize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLogoFile)).EndInit();
            this.groupControlLogoFile.ResumeLayout(false);
            this.groupControlLogoFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLogoSizing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent does not assign this field, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneral;
        private DevExpress.XtraEditors.GroupControl groupControlFonts;
        private DevExpress.XtraEditors.LabelControl labelTitleFont;
        private DevExpress.XtraEditors.LabelControl labelCaptionFontStyle;
        private DevExpress.XtraEditors.LabelControl labelStyleMaster;
        private DevExpress.XtraEditors.LabelControl labelCaptionFont;
        private DevExpress.XtraEditors.LabelControl labelStyleDetail;
        private DevExpress.XtraEditors.LabelControl labelDetailFont;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMasterTitle;
        private DevExpress.XtraEditors.ComboBoxEdit titleEditFont;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditTitleFont;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditTitleFontStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMasterTitleFont;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditFontStyle;
        private DevExpress.XtraEditors.ComboBoxEdit detailTitleEditFont;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditDetailTitleStyle;
        private DevExpress.XtraEditors.LabelControl labelFonts;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.ColorEdit colorEditWindowTitle;
        private DevExpress.XtraEditors.GroupControl groupControlAppearance;
        private DevExpress.XtraEditors.LabelControl labelSecondaryColor;
        private DevExpress.XtraEditors.LabelControl labelWindowTitleColor;
        private DevExpress.XtraEditors.LabelControl labelPrimaryColor;
        private DevExpress.XtraEditors.LabelControl labelAccentColor;
        private DevExpress.XtraEditors.ColorEdit colorEditPrimary;
        private DevExpress.XtraEditors.ColorEdit colorEditSecondary;
        private DevExpress.XtraEditors.ColorEdit colorEditAccent;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRestore;
        private DevExpress.XtraEditors.GroupControl groupControlReporting;
        private DevExpress.XtraEditors.CheckEdit checkEditRefreshRate;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraEditors.GroupControl groupControlDevExpressStyleGroup;
        /// <summary>
        /// Holds the skin names from SkinManager. It is enabled only when the style is Skin.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSkin;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStyle;
        private DevExpress.XtraEditors.LabelControl labelStyle;
        private DevExpress.XtraEditors.LabelControl labelSkin;
        private DevExpress.XtraEditors.CheckEdit checkEditUseParameterHistory;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLogos;
        private DevExpress.XtraEditors.GroupControl groupControlLogoFile;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearLogo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBrowse;
        private DevExpress.XtraEditors.LabelControl labelLogoSizing;
        /// <summary>
        /// Its items are PictureBoxSizeMode values, which are cast directly when saved and when
        /// previewed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLogoSizing;
        private System.Windows.Forms.OpenFileDialog openFileDialogLogo;
        private DevExpress.XtraEditors.GroupControl groupControlErrorLogging;
        private DevExpress.XtraEditors.LabelControl labelMaxParameterHistorySize;
        /// <summary>
        /// The "F0" mask limits input to whole numbers. The value is bound to
        /// MaxParameterHistorySize.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditMaxParameterHistorySize;
        private DevExpress.XtraEditors.CheckEdit checkEditTruncateNames;
    }
}
