namespace ObreTix.Audio
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    internal class AboutBox : Form
    {
        /// <summary>
        /// Each address feeds both the tooltip set in the constructor and the matching click
        /// handler, so hovering shows exactly the page that a click opens.
        /// </summary>
        private const string pageOverview = "http://www.obretix.example/obretix.audio.aspx?about";
        private const string pageRegister = "http://www.obretix.example/obretix.audio,orders.aspx?about";
        private const string pageSupport = "http://www.obretix.example/obretix.audio,support.aspx?about";
        private const string pageTipsAndTricks = "http://www.obretix.example/obretix.audio,tips.aspx?about";
        private Button btnOk;
        /// <summary>
        /// Owns the ToolTip, which is created with this container, so Dispose releases the tooltip
        /// with it.
        /// </summary>
        private IContainer components;
        private Label label5;
        private Label lblCopyright;
        private Label lblDescription;
        private Label lblProductName;
        private Label lblProductNameSmall;
        private Label lblVersion;
        private LinkLabel llOverview;
        private LinkLabel llRegister;
        private LinkLabel llTipsAndTricks;
        private LinkLabel llSupport;
        private PictureBox pictureBox1;
        private ToolTip tt;

        public AboutBox()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, which sets its own caption and label texts;
            // reversing the order would leave those design-time texts on screen.
            base.Text = string.Format("Trial version reminder - {0}", AssemblyTitle);
            this.lblProductName.Text = AssemblyTitle;
            this.lblProductNameSmall.Text = AssemblyTitle;
            this.lblVersion.Text = string.Format("Version {0}", AssemblyVersion);
            this.lblCopyright.Text = AssemblyCopyright;
            this.lblDescription.Text = AssemblyDescription;
            this.tt.SetToolTip(this.llOverview, pageOverview);
            this.tt.SetToolTip(this.llRegister, pageRegister);
            this.tt.SetToolTip(this.llTipsAndTricks, pageTipsAndTricks);
            this.tt.SetToolTip(this.llSupport, pageSupport);
        }

        /// <summary>
        /// Reads only attributes declared directly on the assembly (inherit is false), takes the
        /// first one found, and returns an empty string when there is none rather than null.
        /// </summary>
        public string AssemblyCompany
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute) customAttributes[0]).Company;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute) customAttributes[0]).Copyright;
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute) customAttributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute) customAttributes[0]).Product;
            }
        }

        /// <summary>
        /// Falls back to the assembly's file name when the title attribute is missing or empty; for
        /// example, a code base ending in "Player.dll" yields "Player".
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute attribute = (AssemblyTitleAttribute) customAttributes[0];
                    if (attribute.Title != "")
                    {
                        return attribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true, from Dispose or Close, releases the components; a
            // finalizer call skips the managed objects.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the four LinkClicked handlers and sets btnOk.DialogResult, which lets the button
        /// close a modal ShowDialog without a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox));
            this.pictureBox1 = new PictureBox();
            this.btnOk = new Button();
            this.lblProductName = new Label();
            this.lblDescription = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.label5 = new Label();
            this.lblProductNameSmall = new Label();
            this.llSupport = new LinkLabel();
            this.llTipsAndTricks = new LinkLabel();
            this.llRegister = new LinkLabel();
            this.llOverview = new LinkLabel();
            this.tt = new ToolTip(this.components);
            base.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(500, 70);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(0x19d, 0xe0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            this.lblProductName.AutoSize = true;
            this.lblProductName.BackColor = Color.White;
            this.lblProductName.Font = new Font("Tahoma", 24f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.lblProductName.Location = new Point(5, 9);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(0xb3, 0x27);
            this.lblProductName.TabIndex = 2;
            this.lblProductName.Text = "ObreTix.Audio";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(12, 140);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(0x5d, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "All rights reserved.";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 100);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(60, 13);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "Version 3.0";
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new Point(12, 120);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(0xa9, 13);
            this.lblCopyright.TabIndex = 5;
            this.lblCopyright.Text = "Copyright (ñ) 2004-2007 ObreTix.Net";
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(12, 160);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1dc, 0x38);
            this.label5.TabIndex = 6;
            this.label5.Text = resources.GetString("label5.Text");
            this.lblProductNameSmall.AutoSize = true;
            this.lblProductNameSmall.Location = new Point(12, 80);
            this.lblProductNameSmall.Name = "lblProductNameSmall";
            this.lblProductNameSmall.Size = new Size(0x3f, 13);
            this.lblProductNameSmall.TabIndex = 7;
            this.lblProductNameSmall.Text = "ObreTix.Audio";
            this.llSupport.AutoSize = true;
            this.llSupport.Location = new Point(0x135, 140);
            this.llSupport.Name = "llSupport";
            this.llSupport.Size = new Size(0x4d, 13);
            this.llSupport.TabIndex = 15;
            this.llSupport.TabStop = true;
            this.llSupport.Text = "Support Online";
            this.llSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llSupport_LinkClicked);
            this.llTipsAndTricks.AutoSize = true;
            this.llTipsAndTricks.Location = new Point(0x135, 120);
            this.llTipsAndTricks.Name = "llTipsAndTricks";
            this.llTipsAndTricks.Size = new Size(80, 13);
            this.llTipsAndTricks.TabIndex = 14;
            this.llTipsAndTricks.TabStop = true;
            this.llTipsAndTricks.Text = "Tips and Tricks";
            this.llTipsAndTricks.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llTipsAndTricks_LinkClicked);
            this.llRegister.AutoSize = true;
            this.llRegister.Location = new Point(0x135, 100);
            this.llRegister.Name = "llRegister";
            this.llRegister.Size = new Size(0x4f, 13);
            this.llRegister.TabIndex = 13;
            this.llRegister.TabStop = true;
            this.llRegister.Text = "Register Online";
            this.llRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llRegister_LinkClicked);
            this.llOverview.AutoSize = true;
            this.llOverview.Location = new Point(0x135, 80);
            this.llOverview.Name = "llOverview";
            this.llOverview.Size = new Size(0x55, 13);
            this.llOverview.TabIndex = 12;
            this.llOverview.TabStop = true;
            this.llOverview.Text = "Overview Online";
            this.llOverview.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llOverview_LinkClicked);
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(500, 0xff);
            base.Controls.Add(this.llSupport);
            base.Controls.Add(this.llTipsAndTricks);
            base.Controls.Add(this.llRegister);
            base.Controls.Add(this.llOverview);
            base.Controls.Add(this.lblProductNameSmall);
            base.Controls.Add(this.lblCopyright);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.lblDescription);
            base.Controls.Add(this.lblProductName);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutBox";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "* Unregistered version * - This screen is shown only in a unregistered version";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void llOverview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A URL string given to Process.Start goes to the shell, which opens it in the default
            // browser.
            Process.Start(pageOverview);
        }

        private void llRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(pageRegister);
        }

        private void llSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(pageSupport);
        }

        private void llTipsAndTricks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(pageTipsAndTricks);
        }

        public static void ShowNagScreen()
        {
        }
    }
}
