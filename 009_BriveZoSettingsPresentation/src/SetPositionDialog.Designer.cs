using Commons.Text;
using BriveZo.Settings;

namespace BriveZo.Settings.Presentation {
    partial class SetPositionDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SpinEdit spePosition;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblFileSize;
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPositionDialog));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.spePosition = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblFileSize = new DevExpress.XtraEditors.LabelControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
     ((System.ComponentModel.ISupportInitialize)(this.spePosition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(111, 82);
            this.btnOk.Name = RijndaelEnhanced.GetString(-418869985);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = RijndaelEnhanced.GetString(-418870008);
            this.btnOk.Click += new System.EventHandler(this.OnOkClicked);
            // 
            // spePosition
            // 
            this.spePosition.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spePosition.Location = new System.Drawing.Point(12, 31);
            this.spePosition.Name = RijndaelEnhanced.GetString(-418870009);
            this.spePosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spePosition.Properties.Mask.EditMask = RijndaelEnhanced.GetString(-418869976);
            this.spePosition.Size = new System.Drawing.Size(174, 20);
            this.spePosition.TabIndex = 1;
            this.spePosition.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = RijndaelEnhanced.GetString(-418869977);
            this.labelControl1.Size = new System.Drawing.Size(41, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = RijndaelEnhanced.GetString(-418869941);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(30, 82);
            this.btnCancel.Name = RijndaelEnhanced.GetString(-418869893);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = RijndaelEnhanced.GetString(-418869912);
            this.btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point(12, 57);
            this.lblFileSize.Name = RijndaelEnhanced.GetString(-418869861);
            this.lblFileSize.Size = new System.Drawing.Size(63, 13);
            this.lblFileSize.TabIndex = 4;
            this.lblFileSize.Text = RijndaelEnhanced.GetString(-418869875);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = Data.Default.DocumentationFile;
            // 
            // SetPositionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(203, 125);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.spePosition);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider1.SetHelpKeyword(this, RijndaelEnhanced.GetString(-418869833));
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(RijndaelEnhanced.GetString(-418869794))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = RijndaelEnhanced.GetString(-418869811);
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RijndaelEnhanced.GetString(-418869771);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
    this.Shown += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.spePosition.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
