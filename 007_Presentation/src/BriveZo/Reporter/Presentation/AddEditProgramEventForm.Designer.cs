namespace BriveZo.Reporter.Presentation
{
    partial class AddEditProgramEventForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditProgramEventForm));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblImportance = new DevExpress.XtraEditors.LabelControl();
            this.lblProgram = new DevExpress.XtraEditors.LabelControl();
            this.lblStart = new DevExpress.XtraEditors.LabelControl();
            this.lblEnd = new DevExpress.XtraEditors.LabelControl();
            this.lblShortDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblDetails = new DevExpress.XtraEditors.LabelControl();
            this.cbImportance = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbProgram = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deStart = new DevExpress.XtraEditors.DateEdit();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.tbShortDescription = new DevExpress.XtraEditors.TextEdit();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.tbDescription = new DevExpress.XtraEditors.MemoEdit();
            this.tbDetails = new DevExpress.XtraEditors.MemoEdit();
            this.lblShortDescriptionLimit = new DevExpress.XtraEditors.LabelControl();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbShortDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDetails.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(303, 272);
            this.btnCancel.Name = ResourceStrings.GetString(2007281929);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = ResourceStrings.GetString(2007275612);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(384, 272);
            this.btnOk.Name = ResourceStrings.GetString(2007281945);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = ResourceStrings.GetString(2007282031);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblImportance
            // 
            this.lblImportance.Location = new System.Drawing.Point(38, 13);
            this.lblImportance.Name = ResourceStrings.GetString(2007282032);
            this.lblImportance.Size = new System.Drawing.Size(55, 13);
            this.lblImportance.TabIndex = 2;
            this.lblImportance.Text = ResourceStrings.GetString(2007281996);
            // 
            // lblProgram
            // 
            this.lblProgram.Location = new System.Drawing.Point(53, 39);
            this.lblProgram.Name = ResourceStrings.GetString(2007282015);
            this.lblProgram.Size = new System.Drawing.Size(39, 13);
            this.lblProgram.TabIndex = 3;
            this.lblProgram.Text = ResourceStrings.GetString(2007270306);
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(42, 65);
            this.lblStart.Name = ResourceStrings.GetString(2007282101);
            this.lblStart.Size = new System.Drawing.Size(51, 13);
            this.lblStart.TabIndex = 4;
            this.lblStart.Text = ResourceStrings.GetString(2007282106);
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(270, 65);
            this.lblEnd.Name = ResourceStrings.GetString(2007282058);
            this.lblEnd.Size = new System.Drawing.Size(18, 13);
            this.lblEnd.TabIndex = 5;
            this.lblEnd.Text = ResourceStrings.GetString(2007282073);
            this.lblEnd.Visible = false;
            // 
            // lblShortDescription
            // 
            this.lblShortDescription.Location = new System.Drawing.Point(12, 91);
            this.lblShortDescription.Name = ResourceStrings.GetString(2007282147);
            this.lblShortDescription.Size = new System.Drawing.Size(81, 13);
            this.lblShortDescription.TabIndex = 6;
            this.lblShortDescription.Text = ResourceStrings.GetString(2007282117);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(40, 117);
            this.lblDescription.Name = ResourceStrings.GetString(2007282141);
            this.lblDescription.Size = new System.Drawing.Size(53, 13);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = ResourceStrings.GetString(2007281704);
            // 
            // lblDetails
            // 
            this.lblDetails.Location = new System.Drawing.Point(61, 191);
            this.lblDetails.Name = ResourceStrings.GetString(2007281722);
            this.lblDetails.Size = new System.Drawing.Size(32, 13);
            this.lblDetails.TabIndex = 8;
            this.lblDetails.Text = ResourceStrings.GetString(2007281685);
            // 
            // cbImportance
            // 
            this.cbImportance.Location = new System.Drawing.Point(99, 10);
            this.cbImportance.Name = ResourceStrings.GetString(2007281691);
            this.cbImportance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbImportance.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbImportance.Size = new System.Drawing.Size(165, 20);
            this.cbImportance.TabIndex = 9;
            // 
            // cbProgram
            // 
            this.cbProgram.Location = new System.Drawing.Point(99, 36);
            this.cbProgram.Name = ResourceStrings.GetString(2007281783);
            this.cbProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProgram.Size = new System.Drawing.Size(165, 20);
            this.cbProgram.TabIndex = 10;
            // 
            // deStart
            // 
            this.deStart.EditValue = new System.DateTime(2010, 3, 15, 14, 42, 22, 0);
            this.deStart.Location = new System.Drawing.Point(99, 62);
            this.deStart.Name = ResourceStrings.GetString(2007281741);
            this.deStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStart.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007281746);
            this.deStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStart.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007281746);
            this.deStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStart.Properties.Mask.EditMask = ResourceStrings.GetString(2007281746);
            this.deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStart.Size = new System.Drawing.Size(165, 20);
            this.deStart.TabIndex = 11;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = null;
            this.deEnd.Location = new System.Drawing.Point(294, 62);
            this.deEnd.Name = ResourceStrings.GetString(2007281754);
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007281746);
            this.deEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deEnd.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007281746);
            this.deEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deEnd.Properties.Mask.EditMask = ResourceStrings.GetString(2007281746);
            this.deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEnd.Size = new System.Drawing.Size(165, 20);
            this.deEnd.TabIndex = 12;
            this.deEnd.Visible = false;
            // 
            // tbShortDescription
            // 
            this.tbShortDescription.Location = new System.Drawing.Point(99, 88);
            this.tbShortDescription.Name = ResourceStrings.GetString(2007281833);
            this.tbShortDescription.Properties.MaxLength = 50;
            this.tbShortDescription.Size = new System.Drawing.Size(165, 20);
            this.tbShortDescription.TabIndex = 13;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(99, 114);
            this.tbDescription.Name = ResourceStrings.GetString(2007281795);
            this.tbDescription.Properties.MaxLength = 200;
            this.tbDescription.Size = new System.Drawing.Size(291, 68);
            this.tbDescription.TabIndex = 14;
            // 
            // tbDetails
            // 
            this.tbDetails.Location = new System.Drawing.Point(99, 188);
            this.tbDetails.Name = ResourceStrings.GetString(2007281822);
            this.tbDetails.Properties.MaxLength = 200;
            this.tbDetails.Size = new System.Drawing.Size(291, 68);
            this.tbDetails.TabIndex = 15;
            // 
            // lblShortDescriptionLimit
            // 
            this.lblShortDescriptionLimit.Location = new System.Drawing.Point(270, 91);
            this.lblShortDescriptionLimit.Name = ResourceStrings.GetString(2007281897);
            this.lblShortDescriptionLimit.Size = new System.Drawing.Size(100, 13);
            this.lblShortDescriptionLimit.TabIndex = 16;
            this.lblShortDescriptionLimit.Text = ResourceStrings.GetString(2007281858);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = BriveZo.Reporter.Properties.Settings.Default.DocumentationFile;
            // 
            // AddEditProgramEventForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(469, 307);
            this.Controls.Add(this.lblShortDescriptionLimit);
            this.Controls.Add(this.tbDetails);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbShortDescription);
            this.Controls.Add(this.deEnd);
            this.Controls.Add(this.deStart);
            this.Controls.Add(this.cbProgram);
            this.Controls.Add(this.cbImportance);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblShortDescription);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblImportance);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, ResourceStrings.GetString(2007282470));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(2007276314))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(2007282432);
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(2007282534);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditProgramEventForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddEditProgramEventForm_FormClosed);
            this.Load += new System.EventHandler(this.AddEditProgramEventForm_Load);
            this.Shown += new System.EventHandler(this.AddEditProgramEventForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.cbImportance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbShortDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDetails.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl lblImportance;
        private DevExpress.XtraEditors.LabelControl lblProgram;
        private DevExpress.XtraEditors.LabelControl lblStart;
        private DevExpress.XtraEditors.LabelControl lblEnd;
        private DevExpress.XtraEditors.LabelControl lblShortDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblDetails;
        private DevExpress.XtraEditors.ComboBoxEdit cbImportance;
        private DevExpress.XtraEditors.ComboBoxEdit cbProgram;
        private DevExpress.XtraEditors.DateEdit deStart;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private DevExpress.XtraEditors.TextEdit tbShortDescription;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.MemoEdit tbDetails;
        private DevExpress.XtraEditors.MemoEdit tbDescription;
        private DevExpress.XtraEditors.LabelControl lblShortDescriptionLimit;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
