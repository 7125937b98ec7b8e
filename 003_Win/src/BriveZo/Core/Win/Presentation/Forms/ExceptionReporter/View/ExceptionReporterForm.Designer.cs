namespace BriveZo.Core.Win.Presentation.Forms.ExceptionReporter.View
{
	partial class ExceptionReporterForm
	{
		/// <summary>
		/// Variable del diseñador necesaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionReporterForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.TextBox();
            this.TxtExceptionInfo = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnSend = new System.Windows.Forms.Button();
            this.CheckSendScreenshot = new System.Windows.Forms.CheckBox();
            this.TabsInformation = new System.Windows.Forms.TabControl();
            this.TabMessage = new System.Windows.Forms.TabPage();
            this.TxtMessage = new System.Windows.Forms.TextBox();
            this.TabException = new System.Windows.Forms.TabPage();
            this.TabScreenshot = new System.Windows.Forms.TabPage();
            this.PictureScreenshot = new System.Windows.Forms.PictureBox();
            this.TabSystemInformation = new System.Windows.Forms.TabPage();
            this.TxtSystemInformation = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtUserEmail = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.TabsInformation.SuspendLayout();
            this.TabMessage.SuspendLayout();
            this.TabException.SuspendLayout();
            this.TabScreenshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureScreenshot)).BeginInit();
            this.TabSystemInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label3.Name = "label3";
            this.label3.ReadOnly = true;
            // 
            // TxtExceptionInfo
            // 
            this.TxtExceptionInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.TxtExceptionInfo, "TxtExceptionInfo");
            this.TxtExceptionInfo.Name = "TxtExceptionInfo";
            this.TxtExceptionInfo.ReadOnly = true;
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnSend
            // 
            resources.ApplyResources(this.BtnSend, "BtnSend");
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // CheckSendScreenshot
            // 
            resources.ApplyResources(this.CheckSendScreenshot, "CheckSendScreenshot");
            this.CheckSendScreenshot.Checked = true;
            this.CheckSendScreenshot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckSendScreenshot.Name = "CheckSendScreenshot";
            this.CheckSendScreenshot.UseVisualStyleBackColor = true;
            // 
            // TabsInformation
            // 
            resources.ApplyResources(this.TabsInformation, "TabsInformation");
            this.TabsInformation.Controls.Add(this.TabMessage);
            this.TabsInformation.Controls.Add(this.TabException);
            this.TabsInformation.Controls.Add(this.TabScreenshot);
            this.TabsInformation.Controls.Add(this.TabSystemInformation);
            this.TabsInformation.Name = "TabsInformation";
            this.TabsInformation.SelectedIndex = 0;
            // 
            // TabMessage
            // 
            this.TabMessage.Controls.Add(this.TxtMessage);
            resources.ApplyResources(this.TabMessage, "TabMessage");
            this.TabMessage.Name = "TabMessage";
            this.TabMessage.UseVisualStyleBackColor = true;
            // 
            // TxtMessage
            // 
            resources.ApplyResources(this.TxtMessage, "TxtMessage");
            this.TxtMessage.Name = "TxtMessage";
            this.TxtMessage.Enter += new System.EventHandler(this.TxtMessage_Enter);
            // 
            // TabException
            // 
            this.TabException.Controls.Add(this.TxtExceptionInfo);
            resources.ApplyResources(this.TabException, "TabException");
            this.TabException.Name = "TabException";
            this.TabException.UseVisualStyleBackColor = true;
            // 
            // TabScreenshot
            // 
            this.TabScreenshot.Controls.Add(this.PictureScreenshot);
            resources.ApplyResources(this.TabScreenshot, "TabScreenshot");
            this.TabScreenshot.Name = "TabScreenshot";
            this.TabScreenshot.UseVisualStyleBackColor = true;
            // 
            // PictureScreenshot
            // 
            resources.ApplyResources(this.PictureScreenshot, "PictureScreenshot");
            this.PictureScreenshot.Name = "PictureScreenshot";
            this.PictureScreenshot.TabStop = false;
            // 
            // TabSystemInformation
            // 
            this.TabSystemInformation.Controls.Add(this.TxtSystemInformation);
            resources.ApplyResources(this.TabSystemInformation, "TabSystemInformation");
            this.TabSystemInformation.Name = "TabSystemInformation";
            this.TabSystemInformation.UseVisualStyleBackColor = true;
            // 
            // TxtSystemInformation
            // 
            this.TxtSystemInformation.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.TxtSystemInformation, "TxtSystemInformation");
            this.TxtSystemInformation.Name = "TxtSystemInformation";
            this.TxtSystemInformation.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TxtUserEmail
            // 
            resources.ApplyResources(this.TxtUserEmail, "TxtUserEmail");
            this.TxtUserEmail.Name = "TxtUserEmail";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TxtUserName
            // 
            resources.ApplyResources(this.TxtUserName, "TxtUserName");
            this.TxtUserName.Name = "TxtUserName";
            // 
            // ExceptionReporterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TxtUserName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TxtUserEmail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TabsInformation);
            this.Controls.Add(this.CheckSendScreenshot);
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "ExceptionReporterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExceptionReporterForm_FormClosing);
            this.TabsInformation.ResumeLayout(false);
            this.TabMessage.ResumeLayout(false);
            this.TabMessage.PerformLayout();
            this.TabException.ResumeLayout(false);
            this.TabException.PerformLayout();
            this.TabScreenshot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureScreenshot)).EndInit();
            this.TabSystemInformation.ResumeLayout(false);
            this.TabSystemInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox label3;
		private System.Windows.Forms.TextBox TxtExceptionInfo;
		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.Button BtnSend;
		private System.Windows.Forms.CheckBox CheckSendScreenshot;
		private System.Windows.Forms.TabControl TabsInformation;
		private System.Windows.Forms.TabPage TabMessage;
		private System.Windows.Forms.TabPage TabScreenshot;
		private System.Windows.Forms.PictureBox PictureScreenshot;
		private System.Windows.Forms.TabPage TabSystemInformation;
		private System.Windows.Forms.TextBox TxtSystemInformation;
		private System.Windows.Forms.TabPage TabException;
        private System.Windows.Forms.TextBox TxtMessage;
        private System.Windows.Forms.TextBox TxtUserEmail;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtUserName;
        private System.Windows.Forms.Label label5;

    }
}
