using BriveZo.Resources.Properties;

namespace BriveZo.Settings.Presentation
{
    public partial class ConfigurationWizardForm
    {
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ConfigurationWizardForm));
            this.wcSetup = new global::DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new global::DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtProgramVersion = new global::System.Windows.Forms.TextBox();
            this.txtProgramName = new global::System.Windows.Forms.TextBox();
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1 = new global::DevExpress.XtraWizard.CompletionWizardPage();
            this.meSummary = new global::DevExpress.XtraEditors.MemoEdit();
            this.txtFinishDetails = new global::System.Windows.Forms.TextBox();
            this.wpTechnicalDetails1 = new global::DevExpress.XtraWizard.WizardPage();
            this.labelControl12 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6Name = new global::System.Windows.Forms.TextBox();
            this.txtServer5Name = new global::System.Windows.Forms.TextBox();
            this.txtServer4Name = new global::System.Windows.Forms.TextBox();
            this.txtServer3Name = new global::System.Windows.Forms.TextBox();
            this.txtServer2Name = new global::System.Windows.Forms.TextBox();
            this.txtServer1Name = new global::System.Windows.Forms.TextBox();
            this.txtServersDetails = new global::System.Windows.Forms.TextBox();
            this.labelControl2 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6 = new global::System.Windows.Forms.TextBox();
            this.labelControl3 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer5 = new global::System.Windows.Forms.TextBox();
            this.labelControl4 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer4 = new global::System.Windows.Forms.TextBox();
            this.labelControl5 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer3 = new global::System.Windows.Forms.TextBox();
            this.labelControl6 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer2 = new global::System.Windows.Forms.TextBox();
            this.labelControl7 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer1 = new global::System.Windows.Forms.TextBox();
            this.wpTechnicalDetails2 = new global::DevExpress.XtraWizard.WizardPage();
            this.txtCallLetters = new global::System.Windows.Forms.TextBox();
            this.cmbServer1Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer6Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer5Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer4Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer3Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer2Type = new global::DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbServer6TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbServer5TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbServer4TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbServer3TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbServer2TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbServer1TimeZone = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6Mount = new global::System.Windows.Forms.TextBox();
            this.txtServer5Mount = new global::System.Windows.Forms.TextBox();
            this.txtServer4Mount = new global::System.Windows.Forms.TextBox();
            this.txtServer3Mount = new global::System.Windows.Forms.TextBox();
            this.txtServer2Mount = new global::System.Windows.Forms.TextBox();
            this.txtServer1Mount = new global::System.Windows.Forms.TextBox();
            this.fmbPort6 = new global::DevExpress.XtraEditors.SpinEdit();
            this.fmbPort5 = new global::DevExpress.XtraEditors.SpinEdit();
            this.fmbPort4 = new global::DevExpress.XtraEditors.SpinEdit();
            this.fmbPort3 = new global::DevExpress.XtraEditors.SpinEdit();
            this.fmbPort2 = new global::DevExpress.XtraEditors.SpinEdit();
            this.fmbPort1 = new global::DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6Host = new global::System.Windows.Forms.TextBox();
            this.labelControl15 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer5Host = new global::System.Windows.Forms.TextBox();
            this.labelControl16 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer4Host = new global::System.Windows.Forms.TextBox();
            this.labelControl17 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer3Host = new global::System.Windows.Forms.TextBox();
            this.labelControl18 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer2Host = new global::System.Windows.Forms.TextBox();
            this.labelControl19 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer1Host = new global::System.Windows.Forms.TextBox();
            this.wpTechnicalDetails3 = new global::DevExpress.XtraWizard.WizardPage();
            this.txtCallLetters2 = new global::System.Windows.Forms.TextBox();
            this.txtCredentialsDetails = new global::System.Windows.Forms.TextBox();
            this.labelControl21 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6Pass = new global::System.Windows.Forms.TextBox();
            this.txtServer5Pass = new global::System.Windows.Forms.TextBox();
            this.txtServer4Pass = new global::System.Windows.Forms.TextBox();
            this.txtServer3Pass = new global::System.Windows.Forms.TextBox();
            this.txtServer2Pass = new global::System.Windows.Forms.TextBox();
            this.txtServer1Pass = new global::System.Windows.Forms.TextBox();
            this.labelControl22 = new global::DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6Login = new global::System.Windows.Forms.TextBox();
            this.txtServer5Login = new global::System.Windows.Forms.TextBox();
            this.txtServer4Login = new global::System.Windows.Forms.TextBox();
            this.txtServer3Login = new global::System.Windows.Forms.TextBox();
            this.txtServer2Login = new global::System.Windows.Forms.TextBox();
            this.txtServer1Login = new global::System.Windows.Forms.TextBox();
            this.labelControl24 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer6UrlView = new global::System.Windows.Forms.TextBox();
            this.labelControl25 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer5UrlView = new global::System.Windows.Forms.TextBox();
            this.labelControl26 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer4UrlView = new global::System.Windows.Forms.TextBox();
            this.labelControl27 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer3UrlView = new global::System.Windows.Forms.TextBox();
            this.labelControl28 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer2UrlView = new global::System.Windows.Forms.TextBox();
            this.labelControl29 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServer1UrlView = new global::System.Windows.Forms.TextBox();
            this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
            this.imageList1 = new global::System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new global::System.Windows.Forms.HelpProvider();
            ((global::System.ComponentModel.ISupportInitialize)(this.wcSetup)).BeginInit();
            this.wcSetup.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            this.completionWizardPage1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.meSummary.Properties)).BeginInit();
            this.wpTechnicalDetails1.SuspendLayout();
            this.wpTechnicalDetails2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer1Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer6Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer5Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer4Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer3Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer2Type.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer6TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer5TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer4TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer3TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer2TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer1TimeZone.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort6.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort5.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort4.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort3.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort1.Properties)).BeginInit();
            this.wpTechnicalDetails3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // wcSetup
            // 
            this.wcSetup.Controls.Add(this.welcomeWizardPage1);
            this.wcSetup.Controls.Add(this.completionWizardPage1);
            this.wcSetup.Controls.Add(this.wpTechnicalDetails1);
            this.wcSetup.Controls.Add(this.wpTechnicalDetails2);
            this.wcSetup.Controls.Add(this.wpTechnicalDetails3);
            resources.ApplyResources(this.wcSetup, "wcSetup");
            this.wcSetup.HelpVisible = true;
            this.wcSetup.Name = "wcSetup";
            this.wcSetup.Pages.AddRange(new global::DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wpTechnicalDetails1,
            this.wpTechnicalDetails2,
            this.wpTechnicalDetails3,
            this.completionWizardPage1});
            this.wcSetup.WizardStyle = global::DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wcSetup.SelectedPageChanged += new global::DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wcSetup_SelectedPageChanged);
            this.wcSetup.FinishClick += new global::System.ComponentModel.CancelEventHandler(this.wcSetup_FinishClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.txtProgramVersion);
            this.welcomeWizardPage1.Controls.Add(this.txtProgramName);
            this.welcomeWizardPage1.Controls.Add(this.labelControl1);
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.PageValidating += new global::DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.welcomeWizardPage1_PageValidating);
            // 
            // txtProgramVersion
            // 
            this.txtProgramVersion.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtProgramVersion, "txtProgramVersion");
            this.txtProgramVersion.Name = "txtProgramVersion";
            // 
            // txtProgramName
            // 
            resources.ApplyResources(this.txtProgramName, "txtProgramName");
            this.txtProgramName.ForeColor = global::System.Drawing.Color.RoyalBlue;
            this.txtProgramName.Name = "txtProgramName";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.meSummary);
            this.completionWizardPage1.Controls.Add(this.txtFinishDetails);
            this.completionWizardPage1.Name = "completionWizardPage1";
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            // 
            // meSummary
            // 
            resources.ApplyResources(this.meSummary, "meSummary");
            this.meSummary.Name = "meSummary";
            this.meSummary.Properties.ReadOnly = true;
            // 
            // txtFinishDetails
            // 
            this.txtFinishDetails.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFinishDetails, "txtFinishDetails");
            this.txtFinishDetails.Name = "txtFinishDetails";
            // 
            // wpTechnicalDetails1
            // 
            this.wpTechnicalDetails1.Controls.Add(this.labelControl12);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl13);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer6Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer5Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer4Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer3Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer2Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer1Name);
            this.wpTechnicalDetails1.Controls.Add(this.txtServersDetails);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl2);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer6);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl3);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer5);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl4);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer4);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl5);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer3);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl6);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer2);
            this.wpTechnicalDetails1.Controls.Add(this.labelControl7);
            this.wpTechnicalDetails1.Controls.Add(this.txtServer1);
            this.wpTechnicalDetails1.Name = "wpTechnicalDetails1";
            resources.ApplyResources(this.wpTechnicalDetails1, "wpTechnicalDetails1");
            this.wpTechnicalDetails1.PageValidating += new global::DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wpTechnicalDetails1_PageValidating);
            this.wpTechnicalDetails1.PageCommit += new global::System.EventHandler(this.wpTechnicalDetails1_PageCommit);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl12.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // txtServer6Name
            // 
            resources.ApplyResources(this.txtServer6Name, "txtServer6Name");
            this.txtServer6Name.Name = "txtServer6Name";
            // 
            // txtServer5Name
            // 
            resources.ApplyResources(this.txtServer5Name, "txtServer5Name");
            this.txtServer5Name.Name = "txtServer5Name";
            // 
            // txtServer4Name
            // 
            resources.ApplyResources(this.txtServer4Name, "txtServer4Name");
            this.txtServer4Name.Name = "txtServer4Name";
            // 
            // txtServer3Name
            // 
            resources.ApplyResources(this.txtServer3Name, "txtServer3Name");
            this.txtServer3Name.Name = "txtServer3Name";
            // 
            // txtServer2Name
            // 
            resources.ApplyResources(this.txtServer2Name, "txtServer2Name");
            this.txtServer2Name.Name = "txtServer2Name";
            // 
            // txtServer1Name
            // 
            resources.ApplyResources(this.txtServer1Name, "txtServer1Name");
            this.txtServer1Name.Name = "txtServer1Name";
            // 
            // txtServersDetails
            // 
            this.txtServersDetails.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtServersDetails, "txtServersDetails");
            this.txtServersDetails.Name = "txtServersDetails";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtServer6
            // 
            resources.ApplyResources(this.txtServer6, "txtServer6");
            this.txtServer6.Name = "txtServer6";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtServer5
            // 
            resources.ApplyResources(this.txtServer5, "txtServer5");
            this.txtServer5.Name = "txtServer5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // txtServer4
            // 
            resources.ApplyResources(this.txtServer4, "txtServer4");
            this.txtServer4.Name = "txtServer4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtServer3
            // 
            resources.ApplyResources(this.txtServer3, "txtServer3");
            this.txtServer3.Name = "txtServer3";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txtServer2
            // 
            resources.ApplyResources(this.txtServer2, "txtServer2");
            this.txtServer2.Name = "txtServer2";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txtServer1
            // 
            resources.ApplyResources(this.txtServer1, "txtServer1");
            this.txtServer1.Name = "txtServer1";
            // 
            // wpTechnicalDetails2
            // 
            this.wpTechnicalDetails2.Controls.Add(this.txtCallLetters);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer1Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer6Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer5Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer4Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer3Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer2Type);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer6TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer5TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer4TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer3TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer2TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.cmbServer1TimeZone);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl10);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl9);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl8);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl11);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl20);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer6Mount);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer5Mount);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer4Mount);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer3Mount);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer2Mount);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer1Mount);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort6);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort5);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort4);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort3);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort2);
            this.wpTechnicalDetails2.Controls.Add(this.fmbPort1);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl14);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer6Host);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl15);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer5Host);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl16);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer4Host);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl17);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer3Host);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl18);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer2Host);
            this.wpTechnicalDetails2.Controls.Add(this.labelControl19);
            this.wpTechnicalDetails2.Controls.Add(this.txtServer1Host);
            this.wpTechnicalDetails2.Name = "wpTechnicalDetails2";
            resources.ApplyResources(this.wpTechnicalDetails2, "wpTechnicalDetails2");
            this.wpTechnicalDetails2.PageValidating += new global::DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wpTechnicalDetails2_PageValidating);
            this.wpTechnicalDetails2.PageCommit += new global::System.EventHandler(this.wpTechnicalDetails2_PageCommit);
            // 
            // txtCallLetters
            // 
            this.txtCallLetters.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtCallLetters, "txtCallLetters");
            this.txtCallLetters.Name = "txtCallLetters";
            // 
            // cmbServer1Type
            // 
            resources.ApplyResources(this.cmbServer1Type, "cmbServer1Type");
            this.cmbServer1Type.Name = "cmbServer1Type";
            this.cmbServer1Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer1Type.Properties.Buttons"))))});
            this.cmbServer1Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer1Type_SelectedIndexChanged);
            // 
            // cmbServer6Type
            // 
            resources.ApplyResources(this.cmbServer6Type, "cmbServer6Type");
            this.cmbServer6Type.Name = "cmbServer6Type";
            this.cmbServer6Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer6Type.Properties.Buttons"))))});
            this.cmbServer6Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer6Type_SelectedIndexChanged);
            // 
            // cmbServer5Type
            // 
            resources.ApplyResources(this.cmbServer5Type, "cmbServer5Type");
            this.cmbServer5Type.Name = "cmbServer5Type";
            this.cmbServer5Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer5Type.Properties.Buttons"))))});
            this.cmbServer5Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer5Type_SelectedIndexChanged);
            // 
            // cmbServer4Type
            // 
            resources.ApplyResources(this.cmbServer4Type, "cmbServer4Type");
            this.cmbServer4Type.Name = "cmbServer4Type";
            this.cmbServer4Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer4Type.Properties.Buttons"))))});
            this.cmbServer4Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer4Type_SelectedIndexChanged);
            // 
            // cmbServer3Type
            // 
            resources.ApplyResources(this.cmbServer3Type, "cmbServer3Type");
            this.cmbServer3Type.Name = "cmbServer3Type";
            this.cmbServer3Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer3Type.Properties.Buttons"))))});
            this.cmbServer3Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer3Type_SelectedIndexChanged);
            // 
            // cmbServer2Type
            // 
            resources.ApplyResources(this.cmbServer2Type, "cmbServer2Type");
            this.cmbServer2Type.Name = "cmbServer2Type";
            this.cmbServer2Type.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer2Type.Properties.Buttons"))))});
            this.cmbServer2Type.SelectedIndexChanged += new global::System.EventHandler(this.cmbServer2Type_SelectedIndexChanged);
            // 
            // cmbServer6TimeZone
            // 
            resources.ApplyResources(this.cmbServer6TimeZone, "cmbServer6TimeZone");
            this.cmbServer6TimeZone.Name = "cmbServer6TimeZone";
            this.cmbServer6TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer6TimeZone.Properties.Buttons"))))});
            // 
            // cmbServer5TimeZone
            // 
            resources.ApplyResources(this.cmbServer5TimeZone, "cmbServer5TimeZone");
            this.cmbServer5TimeZone.Name = "cmbServer5TimeZone";
            this.cmbServer5TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer5TimeZone.Properties.Buttons"))))});
            // 
            // cmbServer4TimeZone
            // 
            resources.ApplyResources(this.cmbServer4TimeZone, "cmbServer4TimeZone");
            this.cmbServer4TimeZone.Name = "cmbServer4TimeZone";
            this.cmbServer4TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer4TimeZone.Properties.Buttons"))))});
            // 
            // cmbServer3TimeZone
            // 
            resources.ApplyResources(this.cmbServer3TimeZone, "cmbServer3TimeZone");
            this.cmbServer3TimeZone.Name = "cmbServer3TimeZone";
            this.cmbServer3TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer3TimeZone.Properties.Buttons"))))});
            // 
            // cmbServer2TimeZone
            // 
            resources.ApplyResources(this.cmbServer2TimeZone, "cmbServer2TimeZone");
            this.cmbServer2TimeZone.Name = "cmbServer2TimeZone";
            this.cmbServer2TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer2TimeZone.Properties.Buttons"))))});
            // 
            // cmbServer1TimeZone
            // 
            resources.ApplyResources(this.cmbServer1TimeZone, "cmbServer1TimeZone");
            this.cmbServer1TimeZone.Name = "cmbServer1TimeZone";
            this.cmbServer1TimeZone.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(((global::DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbServer1TimeZone.Properties.Buttons"))))});
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl10.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl11.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl20.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // txtServer6Mount
            // 
            resources.ApplyResources(this.txtServer6Mount, "txtServer6Mount");
            this.txtServer6Mount.Name = "txtServer6Mount";
            // 
            // txtServer5Mount
            // 
            resources.ApplyResources(this.txtServer5Mount, "txtServer5Mount");
            this.txtServer5Mount.Name = "txtServer5Mount";
            // 
            // txtServer4Mount
            // 
            resources.ApplyResources(this.txtServer4Mount, "txtServer4Mount");
            this.txtServer4Mount.Name = "txtServer4Mount";
            // 
            // txtServer3Mount
            // 
            resources.ApplyResources(this.txtServer3Mount, "txtServer3Mount");
            this.txtServer3Mount.Name = "txtServer3Mount";
            // 
            // txtServer2Mount
            // 
            resources.ApplyResources(this.txtServer2Mount, "txtServer2Mount");
            this.txtServer2Mount.Name = "txtServer2Mount";
            // 
            // txtServer1Mount
            // 
            resources.ApplyResources(this.txtServer1Mount, "txtServer1Mount");
            this.txtServer1Mount.Name = "txtServer1Mount";
            // 
            // fmbPort6
            // 
            resources.ApplyResources(this.fmbPort6, "fmbPort6");
            this.fmbPort6.Name = "fmbPort6";
            this.fmbPort6.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // fmbPort5
            // 
            resources.ApplyResources(this.fmbPort5, "fmbPort5");
            this.fmbPort5.Name = "fmbPort5";
            this.fmbPort5.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // fmbPort4
            // 
            resources.ApplyResources(this.fmbPort4, "fmbPort4");
            this.fmbPort4.Name = "fmbPort4";
            this.fmbPort4.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // fmbPort3
            // 
            resources.ApplyResources(this.fmbPort3, "fmbPort3");
            this.fmbPort3.Name = "fmbPort3";
            this.fmbPort3.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // fmbPort2
            // 
            resources.ApplyResources(this.fmbPort2, "fmbPort2");
            this.fmbPort2.Name = "fmbPort2";
            this.fmbPort2.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // fmbPort1
            // 
            resources.ApplyResources(this.fmbPort1, "fmbPort1");
            this.fmbPort1.Name = "fmbPort1";
            this.fmbPort1.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // txtServer6Host
            // 
            resources.ApplyResources(this.txtServer6Host, "txtServer6Host");
            this.txtServer6Host.Name = "txtServer6Host";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // txtServer5Host
            // 
            resources.ApplyResources(this.txtServer5Host, "txtServer5Host");
            this.txtServer5Host.Name = "txtServer5Host";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // txtServer4Host
            // 
            resources.ApplyResources(this.txtServer4Host, "txtServer4Host");
            this.txtServer4Host.Name = "txtServer4Host";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // txtServer3Host
            // 
            resources.ApplyResources(this.txtServer3Host, "txtServer3Host");
            this.txtServer3Host.Name = "txtServer3Host";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // txtServer2Host
            // 
            resources.ApplyResources(this.txtServer2Host, "txtServer2Host");
            this.txtServer2Host.Name = "txtServer2Host";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // txtServer1Host
            // 
            resources.ApplyResources(this.txtServer1Host, "txtServer1Host");
            this.txtServer1Host.Name = "txtServer1Host";
            // 
            // wpTechnicalDetails3
            // 
            this.wpTechnicalDetails3.Controls.Add(this.txtCallLetters2);
            this.wpTechnicalDetails3.Controls.Add(this.txtCredentialsDetails);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl21);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer6Pass);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer5Pass);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer4Pass);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer3Pass);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer2Pass);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer1Pass);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl22);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl23);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer6Login);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer5Login);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer4Login);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer3Login);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer2Login);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer1Login);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl24);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer6UrlView);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl25);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer5UrlView);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl26);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer4UrlView);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl27);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer3UrlView);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl28);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer2UrlView);
            this.wpTechnicalDetails3.Controls.Add(this.labelControl29);
            this.wpTechnicalDetails3.Controls.Add(this.txtServer1UrlView);
            this.wpTechnicalDetails3.Name = "wpTechnicalDetails3";
            resources.ApplyResources(this.wpTechnicalDetails3, "wpTechnicalDetails3");
            this.wpTechnicalDetails3.PageValidating += new global::DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wpTechnicalDetails3_PageValidating);
            this.wpTechnicalDetails3.PageCommit += new global::System.EventHandler(this.wpTechnicalDetails3_PageCommit);
            // 
            // txtCallLetters2
            // 
            this.txtCallLetters2.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtCallLetters2, "txtCallLetters2");
            this.txtCallLetters2.Name = "txtCallLetters2";
            this.helpProvider1.SetShowHelp(this.txtCallLetters2, ((bool)(resources.GetObject("txtCallLetters2.ShowHelp"))));
            // 
            // txtCredentialsDetails
            // 
            this.txtCredentialsDetails.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtCredentialsDetails, "txtCredentialsDetails");
            this.txtCredentialsDetails.Name = "txtCredentialsDetails";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl21.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // txtServer6Pass
            // 
            resources.ApplyResources(this.txtServer6Pass, "txtServer6Pass");
            this.txtServer6Pass.Name = "txtServer6Pass";
            // 
            // txtServer5Pass
            // 
            resources.ApplyResources(this.txtServer5Pass, "txtServer5Pass");
            this.txtServer5Pass.Name = "txtServer5Pass";
            // 
            // txtServer4Pass
            // 
            resources.ApplyResources(this.txtServer4Pass, "txtServer4Pass");
            this.txtServer4Pass.Name = "txtServer4Pass";
            // 
            // txtServer3Pass
            // 
            resources.ApplyResources(this.txtServer3Pass, "txtServer3Pass");
            this.txtServer3Pass.Name = "txtServer3Pass";
            // 
            // txtServer2Pass
            // 
            resources.ApplyResources(this.txtServer2Pass, "txtServer2Pass");
            this.txtServer2Pass.Name = "txtServer2Pass";
            // 
            // txtServer1Pass
            // 
            resources.ApplyResources(this.txtServer1Pass, "txtServer1Pass");
            this.txtServer1Pass.Name = "txtServer1Pass";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl22.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.labelControl23.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // txtServer6Login
            // 
            resources.ApplyResources(this.txtServer6Login, "txtServer6Login");
            this.txtServer6Login.Name = "txtServer6Login";
            // 
            // txtServer5Login
            // 
            resources.ApplyResources(this.txtServer5Login, "txtServer5Login");
            this.txtServer5Login.Name = "txtServer5Login";
            // 
            // txtServer4Login
            // 
            resources.ApplyResources(this.txtServer4Login, "txtServer4Login");
            this.txtServer4Login.Name = "txtServer4Login";
            // 
            // txtServer3Login
            // 
            resources.ApplyResources(this.txtServer3Login, "txtServer3Login");
            this.txtServer3Login.Name = "txtServer3Login";
            // 
            // txtServer2Login
            // 
            resources.ApplyResources(this.txtServer2Login, "txtServer2Login");
            this.txtServer2Login.Name = "txtServer2Login";
            // 
            // txtServer1Login
            // 
            resources.ApplyResources(this.txtServer1Login, "txtServer1Login");
            this.txtServer1Login.Name = "txtServer1Login";
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // txtServer6UrlView
            // 
            resources.ApplyResources(this.txtServer6UrlView, "txtServer6UrlView");
            this.txtServer6UrlView.Name = "txtServer6UrlView";
            this.txtServer6UrlView.ReadOnly = true;
            // 
            // labelControl25
            // 
            resources.ApplyResources(this.labelControl25, "labelControl25");
            this.labelControl25.Name = "labelControl25";
            // 
            // txtServer5UrlView
            // 
            resources.ApplyResources(this.txtServer5UrlView, "txtServer5UrlView");
            this.txtServer5UrlView.Name = "txtServer5UrlView";
            this.txtServer5UrlView.ReadOnly = true;
            // 
            // labelControl26
            // 
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // txtServer4UrlView
            // 
            resources.ApplyResources(this.txtServer4UrlView, "txtServer4UrlView");
            this.txtServer4UrlView.Name = "txtServer4UrlView";
            this.txtServer4UrlView.ReadOnly = true;
            // 
            // labelControl27
            // 
            resources.ApplyResources(this.labelControl27, "labelControl27");
            this.labelControl27.Name = "labelControl27";
            // 
            // txtServer3UrlView
            // 
            resources.ApplyResources(this.txtServer3UrlView, "txtServer3UrlView");
            this.txtServer3UrlView.Name = "txtServer3UrlView";
            this.txtServer3UrlView.ReadOnly = true;
            // 
            // labelControl28
            // 
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Name = "labelControl28";
            // 
            // txtServer2UrlView
            // 
            resources.ApplyResources(this.txtServer2UrlView, "txtServer2UrlView");
            this.txtServer2UrlView.Name = "txtServer2UrlView";
            this.txtServer2UrlView.ReadOnly = true;
            // 
            // labelControl29
            // 
            resources.ApplyResources(this.labelControl29, "labelControl29");
            this.labelControl29.Name = "labelControl29";
            // 
            // txtServer1UrlView
            // 
            resources.ApplyResources(this.txtServer1UrlView, "txtServer1UrlView");
            this.txtServer1UrlView.Name = "txtServer1UrlView";
            this.txtServer1UrlView.ReadOnly = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = global::System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = global::System.Drawing.Color.Transparent;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Data.Default.DocumentationFile;
            // 
            // ConfigurationWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wcSetup);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((global::System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ConfigurationWizardForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.ConfigurationWizardForm_FormClosed);
            this.Shown += new global::System.EventHandler(this.ConfigurationWizardForm_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.wcSetup)).EndInit();
            this.wcSetup.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.meSummary.Properties)).EndInit();
            this.wpTechnicalDetails1.ResumeLayout(false);
            this.wpTechnicalDetails1.PerformLayout();
            this.wpTechnicalDetails2.ResumeLayout(false);
            this.wpTechnicalDetails2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer1Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer6Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer5Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer4Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer3Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer2Type.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer6TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer5TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer4TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer3TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer2TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbServer1TimeZone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort6.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort5.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort4.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort3.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort2.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.fmbPort1.Properties)).EndInit();
            this.wpTechnicalDetails3.ResumeLayout(false);
            this.wpTechnicalDetails3.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private global::DevExpress.XtraWizard.WizardControl wcSetup;
        private global::DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private global::DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private global::DevExpress.XtraWizard.WizardPage wpTechnicalDetails1;
        private global::DevExpress.XtraWizard.WizardPage wpTechnicalDetails2;
        private global::DevExpress.XtraWizard.WizardPage wpTechnicalDetails3;
        private global::DevExpress.XtraEditors.LabelControl labelControl1;
        private global::DevExpress.XtraEditors.LabelControl labelControl2;
        private global::System.Windows.Forms.TextBox txtServer6;
        private global::DevExpress.XtraEditors.LabelControl labelControl3;
        private global::System.Windows.Forms.TextBox txtServer5;
        private global::DevExpress.XtraEditors.LabelControl labelControl4;
        private global::System.Windows.Forms.TextBox txtServer4;
        private global::DevExpress.XtraEditors.LabelControl labelControl5;
        private global::System.Windows.Forms.TextBox txtServer3;
        private global::DevExpress.XtraEditors.LabelControl labelControl6;
        private global::System.Windows.Forms.TextBox txtServer2;
        private global::DevExpress.XtraEditors.LabelControl labelControl7;
        private global::System.Windows.Forms.TextBox txtServer1;
        private global::System.Windows.Forms.ErrorProvider errorProvider1;
        private global::System.Windows.Forms.ImageList imageList1;
        private global::System.Windows.Forms.HelpProvider helpProvider1;
        private global::System.Windows.Forms.TextBox txtServersDetails;
        private global::DevExpress.XtraEditors.LabelControl labelControl10;
        private global::DevExpress.XtraEditors.LabelControl labelControl9;
        private global::DevExpress.XtraEditors.LabelControl labelControl8;
        private global::DevExpress.XtraEditors.LabelControl labelControl11;
        private global::DevExpress.XtraEditors.LabelControl labelControl20;
        private global::DevExpress.XtraEditors.LabelControl labelControl14;
        private global::DevExpress.XtraEditors.LabelControl labelControl15;
        private global::DevExpress.XtraEditors.LabelControl labelControl16;
        private global::DevExpress.XtraEditors.LabelControl labelControl17;
        private global::DevExpress.XtraEditors.LabelControl labelControl18;
        private global::DevExpress.XtraEditors.LabelControl labelControl19;
        private global::System.Windows.Forms.TextBox txtServer6Host;
        private global::System.Windows.Forms.TextBox txtServer5Host;
        private global::System.Windows.Forms.TextBox txtServer4Host;
        private global::System.Windows.Forms.TextBox txtServer3Host;
        private global::System.Windows.Forms.TextBox txtServer2Host;
        private global::System.Windows.Forms.TextBox txtServer1Host;
        private global::System.Windows.Forms.TextBox txtServer6Mount;
        private global::System.Windows.Forms.TextBox txtServer5Mount;
        private global::System.Windows.Forms.TextBox txtServer4Mount;
        private global::System.Windows.Forms.TextBox txtServer3Mount;
        private global::System.Windows.Forms.TextBox txtServer2Mount;
        private global::System.Windows.Forms.TextBox txtServer1Mount;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort6;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort5;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort4;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort3;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort2;
        private global::DevExpress.XtraEditors.SpinEdit fmbPort1;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer6TimeZone;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer5TimeZone;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer4TimeZone;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer3TimeZone;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer2TimeZone;
        private global::DevExpress.XtraEditors.ComboBoxEdit cmbServer1TimeZone;
        private global::System.Windows.Forms.TextBox txtServer6Login;
        private global::System.Windows.Forms.TextBox txtServer5Login;
        private global::System.Windows.Forms.TextBox txtServer4Login;
        private global::System.Windows.Forms.TextBox txtServer3Login;
        private global::System.Windows.Forms.TextBox txtServer2Login;
        private global::System.Windows.Forms.TextBox txtServer1Login;
        private global::System.Windows.Forms.TextBox txtServer6Pass;
        private global::System.Windows.Forms.TextBox txtServer5Pass;
        private global::System.Windows.Forms.TextBox txtServer4Pass;
        private global::System.Windows.Forms.TextBox txtServer3Pass;
        private global::System.Windows.Forms.TextBox txtServer2Pass;
        private global::System.Windows.Forms.TextBox txtServer1Pass;
        private global::DevExpress.XtraEditors.MemoEdit meSummary;
        private global::DevExpress.XtraEditors.LabelControl labelControl21;
        private global::DevExpress.XtraEditors.LabelControl labelControl22;
        private global::DevExpress.XtraEditors.LabelControl labelControl23;
        private global::DevExpress.XtraEditors.LabelControl labelControl24;
        private global::System.Windows.Forms.TextBox txtServer6UrlView;
        private global::DevExpress.XtraEditors.LabelControl labelControl25;
        private global::System.Windows.Forms.TextBox txtServer5UrlView;
        private global::DevExpress.XtraEditors.LabelControl labelControl26;
        private global::System.Windows.Forms.TextBox txtServer4UrlView;
        private global::DevExpress.XtraEditors.LabelControl labelControl27;
        private global::System.Windows.Forms.TextBox txtServer3UrlView;
        private global::DevExpress.XtraEditors.LabelControl labelControl28;
        private global::System.Windows.Forms.TextBox txtServer2UrlView;
        private global::DevExpress.XtraEditors.LabelControl labelControl29;
        private global::System.Windows.Forms.TextBox txtServer1UrlView;
        private global::System.Windows.Forms.TextBox txtCallLetters2;
        private global::System.Windows.Forms.TextBox txtCredentialsDetails;
        private global::System.Windows.Forms.TextBox txtProgramName;
        private global::DevExpress.XtraEditors.LabelControl labelControl12;
        private global::DevExpress.XtraEditors.LabelControl labelControl13;
        private global::System.Windows.Forms.TextBox txtServer6Name;
        private global::System.Windows.Forms.TextBox txtServer5Name;
        private global::System.Windows.Forms.TextBox txtServer4Name;
        private global::System.Windows.Forms.TextBox txtServer3Name;
        private global::System.Windows.Forms.TextBox txtServer2Name;
        private global::System.Windows.Forms.TextBox txtServer1Name;
        private global::System.Windows.Forms.TextBox txtProgramVersion;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer6Type;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer5Type;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer4Type;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer3Type;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer2Type;
        private global::DevExpress.XtraEditors.ImageComboBoxEdit cmbServer1Type;
        private global::System.Windows.Forms.TextBox txtFinishDetails;
        private global::System.Windows.Forms.TextBox txtCallLetters;
    }
}
