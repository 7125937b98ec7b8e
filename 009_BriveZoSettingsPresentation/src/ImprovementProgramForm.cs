/*
 * Shows the participation notice. The designer gives the Yes and No buttons matching DialogResult
 * values, so the caller learns the choice from ShowDialog, and both handlers only close the form.
 */
using System.Windows.Forms;

namespace BriveZo.Settings.Presentation
{
    public partial class ImprovementProgramForm : DevExpress.XtraEditors.XtraForm
    {
        public ImprovementProgramForm()
        {
            InitializeComponent();
        }

        void LinkLbLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Passing a URL opens it with the system's default handler, and any failure shows
                // a message.
                System.Diagnostics.Process.Start("http://blog.example/customer-experience-program/");
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error opening browser.");
            }
        }

        private void BtnYes_OnClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BtnNo_OnClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OnShow(object sender, System.EventArgs e)
        {
            // Moves the initial focus to No once the form is displayed.
            btnNo.Focus();
        }
    }
}
