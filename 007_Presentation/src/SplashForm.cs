/*
 * A borderless, centered startup form that shows a status line and the running assembly's version
 * over a stretched background image. It serves startup code as the splash screen, progress
 * notifier and text message notifier.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Presentation;

internal sealed class SplashForm : Form, IProgressNotifier, ITextualMessageNotifier, ISplashScreen
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label lblStatusText;
	private System.Windows.Forms.Panel pnlBackground;
	private System.Windows.Forms.Label lblVersion;

	public SplashForm()
			{
					InitializeComponent();

					// apply designer-unfriendly transparency
					lblStatusText.BackColor = Color.Transparent;
					lblStatusText.ForeColor = Color.White;

					// fill version label
					lblVersion.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version;
			}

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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
		this.lblStatusText = new System.Windows.Forms.Label();
		this.pnlBackground = new System.Windows.Forms.Panel();
		this.lblVersion = new System.Windows.Forms.Label();
		this.pnlBackground.SuspendLayout();
		this.SuspendLayout();
		// 
		// lblStatusText
		// 
		this.lblStatusText.BackColor = System.Drawing.Color.Transparent;
		this.lblStatusText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblStatusText.Location = new System.Drawing.Point(0, 208);
		this.lblStatusText.Name = "lblStatusText";
		this.lblStatusText.Size = new System.Drawing.Size(450, 19);
		this.lblStatusText.TabIndex = 1;
		this.lblStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// pnlBackground
		// 
		this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
		this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.pnlBackground.Controls.Add(this.lblVersion);
		this.pnlBackground.Controls.Add(this.lblStatusText);
		this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlBackground.Location = new System.Drawing.Point(0, 0);
		this.pnlBackground.Name = "pnlBackground";
		this.pnlBackground.Size = new System.Drawing.Size(450, 300);
		this.pnlBackground.TabIndex = 2;
		// 
		// lblVersion
		// 
		this.lblVersion.BackColor = System.Drawing.Color.Transparent;
		this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblVersion.ForeColor = System.Drawing.Color.White;
		this.lblVersion.Location = new System.Drawing.Point(306, 276);
		this.lblVersion.Name = "lblVersion";
		this.lblVersion.Size = new System.Drawing.Size(139, 19);
		this.lblVersion.TabIndex = 3;
		this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// SplashForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(450, 300);
		this.ControlBox = false;
		this.Controls.Add(this.pnlBackground);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ApplicationInformerForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ApplicationInformerForm";
		this.pnlBackground.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion
	
	public Image GetBackgroundImage()
	{
		return pnlBackground.BackgroundImage;
	}

	public void SetBackgroundImage(Image value)
	{
		pnlBackground.BackgroundImage = value;
		pnlBackground.Refresh();
	}

	public void DisplayMessage(string message)
	{
		lblStatusText.Text = message;
		lblStatusText.Refresh();
		// Pumping the message loop lets the label repaint while the UI thread is busy with startup
		// work that would otherwise block painting.
		Application.DoEvents();
	}

	private delegate void MessageCallback(string message);

	/// <summary>
	/// Progress values are accepted and ignored; only text messages change what the form shows.
	/// </summary>
	public void DisplayProgress(int value)
	{
	}

	void ISplashScreen.Show()
	{
		base.Show();
	}

	void ISplashScreen.Close()
	{
		Close();
	}
}
