namespace BriveZo.Core.Win.Presentation.Forms.IncompatibleProcessesCheck.View
{
	partial class IncompatibleProcessesCheckForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("ProcessName");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("ProcessName");
            this.CancelCheckButton = new System.Windows.Forms.Button();
            this.InformationPanel = new System.Windows.Forms.Panel();
            this.ProcessesListView = new System.Windows.Forms.ListView();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.lblBlockedAccessTo1WebCAM = new System.Windows.Forms.Label();
            this.OkCheckButton = new System.Windows.Forms.Button();
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.bsProcesses = new System.Windows.Forms.BindingSource(this.components);
            this.InformationPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProcesses)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelCheckButton
            // 
            this.CancelCheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelCheckButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCheckButton.Location = new System.Drawing.Point(419, 6);
            this.CancelCheckButton.Name = "CancelCheckButton";
            this.CancelCheckButton.Size = new System.Drawing.Size(75, 23);
            this.CancelCheckButton.TabIndex = 1;
            this.CancelCheckButton.Text = "&Exit";
            this.CancelCheckButton.UseVisualStyleBackColor = true;
            this.CancelCheckButton.Click += new System.EventHandler(this.ExitCheckButton_Click);
            // 
            // InformationPanel
            // 
            this.InformationPanel.Controls.Add(this.ProcessesListView);
            this.InformationPanel.Controls.Add(this.TopPanel);
            this.InformationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InformationPanel.Location = new System.Drawing.Point(0, 0);
            this.InformationPanel.Name = "InformationPanel";
            this.InformationPanel.Size = new System.Drawing.Size(506, 172);
            this.InformationPanel.TabIndex = 2;
            // 
            // ProcessesListView
            // 
            this.ProcessesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessesListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.ProcessesListView.Location = new System.Drawing.Point(0, 37);
            this.ProcessesListView.MultiSelect = false;
            this.ProcessesListView.Name = "ProcessesListView";
            this.ProcessesListView.Size = new System.Drawing.Size(506, 135);
            this.ProcessesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ProcessesListView.TabIndex = 2;
            this.ProcessesListView.UseCompatibleStateImageBehavior = false;
            this.ProcessesListView.View = System.Windows.Forms.View.List;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.lblBlockedAccessTo1WebCAM);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(506, 37);
            this.TopPanel.TabIndex = 3;
            // 
            // lblBlockedAccessTo1WebCAM
            // 
            this.lblBlockedAccessTo1WebCAM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlockedAccessTo1WebCAM.Location = new System.Drawing.Point(0, 0);
            this.lblBlockedAccessTo1WebCAM.Name = "lblBlockedAccessTo1WebCAM";
            this.lblBlockedAccessTo1WebCAM.Size = new System.Drawing.Size(506, 37);
            this.lblBlockedAccessTo1WebCAM.TabIndex = 0;
            this.lblBlockedAccessTo1WebCAM.Text = "The device is already in use by a program. Close the application and try it again" +
    ".";
            this.lblBlockedAccessTo1WebCAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OkCheckButton
            // 
            this.OkCheckButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkCheckButton.Location = new System.Drawing.Point(338, 6);
            this.OkCheckButton.Name = "OkCheckButton";
            this.OkCheckButton.Size = new System.Drawing.Size(75, 23);
            this.OkCheckButton.TabIndex = 0;
            this.OkCheckButton.Text = "&Retry";
            this.OkCheckButton.UseVisualStyleBackColor = true;
            this.OkCheckButton.Click += new System.EventHandler(this.RecheckButton_Click);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.CancelCheckButton);
            this.ButtonsPanel.Controls.Add(this.OkCheckButton);
            this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonsPanel.Location = new System.Drawing.Point(0, 172);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(506, 36);
            this.ButtonsPanel.TabIndex = 3;
            // 
            // bsProcesses
            // 
            this.bsProcesses.DataSource = typeof(System.Diagnostics.Process);
            // 
            // IncompatibleProcessesCheckForm
            // 
            this.AcceptButton = this.OkCheckButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCheckButton;
            this.ClientSize = new System.Drawing.Size(506, 208);
            this.ControlBox = false;
            this.Controls.Add(this.InformationPanel);
            this.Controls.Add(this.ButtonsPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "IncompatibleProcessesCheckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check connected devices ";
            this.Load += new System.EventHandler(this.IncompatibleProcessesCheckForm_Load);
            this.InformationPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsProcesses)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        private System.Windows.Forms.Button CancelCheckButton;
        private System.Windows.Forms.Panel InformationPanel;
        private System.Windows.Forms.ListView ProcessesListView;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Label lblBlockedAccessTo1WebCAM;
        private System.Windows.Forms.Button OkCheckButton;
        private System.Windows.Forms.Panel ButtonsPanel;
        private System.Windows.Forms.BindingSource bsProcesses;
	}
}
