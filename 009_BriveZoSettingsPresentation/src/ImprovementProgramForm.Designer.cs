namespace BriveZo.Settings.Presentation
{
    partial class ImprovementProgramForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImprovementProgramForm));
            this.lbTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnNo = new DevExpress.XtraEditors.SimpleButton();
            this.btnYes = new DevExpress.XtraEditors.SimpleButton();
            this.lnkLbLearnMore = new System.Windows.Forms.LinkLabel();
            this.lbDescription = new DevExpress.XtraEditors.LabelControl();
            this.lbDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.lbDescription3 = new DevExpress.XtraEditors.LabelControl();
            this.lbDescription4 = new DevExpress.XtraEditors.LabelControl();
            this.lbDescription5 = new DevExpress.XtraEditors.LabelControl();
            this.lbDescription6 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Appearance.Options.UseFont = true;
            this.lbTitle.Location = new System.Drawing.Point(12, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(351, 23);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Customer Experience Improvement Program";
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(126, 317);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(91, 47);
            this.btnNo.TabIndex = 7;
            this.btnNo.Text = "No, I don\'t want to help improve BriveZo";
            this.btnNo.Click += new System.EventHandler(this.BtnNo_OnClick);
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(12, 317);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(91, 47);
            this.btnYes.TabIndex = 8;
            this.btnYes.Text = "Yes, I want to help improve BriveZo";
            this.btnYes.Click += new System.EventHandler(this.BtnYes_OnClick);
            // 
            // lnkLbLearnMore
            // 
            this.lnkLbLearnMore.AutoSize = true;
            this.lnkLbLearnMore.Location = new System.Drawing.Point(12, 206);
            this.lnkLbLearnMore.Name = "lnkLbLearnMore";
            this.lnkLbLearnMore.Size = new System.Drawing.Size(250, 13);
            this.lnkLbLearnMore.TabIndex = 5;
            this.lnkLbLearnMore.TabStop = true;
            this.lnkLbLearnMore.Text = "http://blog.example/customer-experience-program/";
            this.lnkLbLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLbLearnMore_LinkClicked);
            // 
            // lbDescription
            // 
            this.lbDescription.AllowHtmlString = true;
            this.lbDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription.Location = new System.Drawing.Point(12, 41);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(584, 36);
            this.lbDescription.TabIndex = 1;
            this.lbDescription.Text = "The goal of the <b>Customer Experience Improvement Program</b> (\"Program\") is to " +
    "help improve ObreTix\'s software and services. The policy for your participatio" +
    "n is outlined below.";
            // 
            // lbDescription2
            // 
            this.lbDescription2.AllowHtmlString = true;
            this.lbDescription2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription2.Location = new System.Drawing.Point(12, 83);
            this.lbDescription2.Name = "lbDescription2";
            this.lbDescription2.Size = new System.Drawing.Size(584, 36);
            this.lbDescription2.TabIndex = 2;
            this.lbDescription2.Text = resources.GetString("lbDescription2.Text");
            // 
            // lbDescription3
            // 
            this.lbDescription3.AllowHtmlString = true;
            this.lbDescription3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription3.Location = new System.Drawing.Point(12, 125);
            this.lbDescription3.Name = "lbDescription3";
            this.lbDescription3.Size = new System.Drawing.Size(584, 36);
            this.lbDescription3.TabIndex = 3;
            this.lbDescription3.Text = "If you choose to participate in the Program, the Sync and Production Tool collect" +
    "s information in three ways:";
            // 
            // lbDescription4
            // 
            this.lbDescription4.AllowHtmlString = true;
            this.lbDescription4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription4.Location = new System.Drawing.Point(12, 167);
            this.lbDescription4.Name = "lbDescription4";
            this.lbDescription4.Size = new System.Drawing.Size(584, 36);
            this.lbDescription4.TabIndex = 4;
            this.lbDescription4.Text = "To learn more about the Program, including additional examples of the information" +
    " collected, go to <b>blog.example/customer-experience-program</b>.";
            // 
            // lbDescription5
            // 
            this.lbDescription5.AllowHtmlString = true;
            this.lbDescription5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbDescription5.Appearance.Options.UseFont = true;
            this.lbDescription5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription5.Location = new System.Drawing.Point(12, 275);
            this.lbDescription5.Name = "lbDescription5";
            this.lbDescription5.Size = new System.Drawing.Size(584, 36);
            this.lbDescription5.TabIndex = 6;
            this.lbDescription5.Text = "Click \"Yes\" to help us improve BriveZo with your participation in the Program" +
    " or click \"No\" to opt out of the Program.";
            // 
            // lbDescription6
            // 
            this.lbDescription6.AllowHtmlString = true;
            this.lbDescription6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbDescription6.Location = new System.Drawing.Point(12, 233);
            this.lbDescription6.Name = "lbDescription6";
            this.lbDescription6.Size = new System.Drawing.Size(584, 36);
            this.lbDescription6.TabIndex = 9;
            this.lbDescription6.Text = "By clicking \"Yes,\" you also agree to the collection and use of the information as" +
    " outined above.";
            // 
            // ImprovementProgramForm
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(608, 382);
            this.Controls.Add(this.lbDescription6);
            this.Controls.Add(this.lbDescription5);
            this.Controls.Add(this.lbDescription4);
            this.Controls.Add(this.lbDescription3);
            this.Controls.Add(this.lbDescription2);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lnkLbLearnMore);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImprovementProgramForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Experience Improvement Program";
            this.Shown += new System.EventHandler(this.OnShow);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbTitle;
        private DevExpress.XtraEditors.SimpleButton btnNo;
        private DevExpress.XtraEditors.SimpleButton btnYes;
        private System.Windows.Forms.LinkLabel lnkLbLearnMore;
        private DevExpress.XtraEditors.LabelControl lbDescription;
        private DevExpress.XtraEditors.LabelControl lbDescription2;
        private DevExpress.XtraEditors.LabelControl lbDescription3;
        private DevExpress.XtraEditors.LabelControl lbDescription4;
        private DevExpress.XtraEditors.LabelControl lbDescription5;
        private DevExpress.XtraEditors.LabelControl lbDescription6;

    }
}
