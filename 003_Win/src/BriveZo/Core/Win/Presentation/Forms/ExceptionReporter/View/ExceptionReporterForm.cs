using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Resources;

namespace BriveZo.Core.Win.Presentation.Forms.ExceptionReporter.View
{
	/// <summary>
	/// Exception report form
	/// </summary>
	public partial class ExceptionReporterForm: Form
	{
		/// <summary>
		/// <see cref="BriveZo.Core.Win.ExceptionReporter"/> object that holds all the exception data
		/// that will be send to the server
		/// </summary>
		private BriveZo.Core.Win.ExceptionReporter exReporter;

		private bool userPrefersMessage = false;

		private bool reportSentSucessfully = false;

		/// <summary>
		/// Creates a new form
		/// </summary>
		/// <param name="exception">Exception that occured</param>
		/// <param name="getSystemInformation">User wants to send information about his system</param>
		/// <param name="screenshot">Binary screenshot data</param>
		/// <param name="additionalInfo">Additional information</param>
        public ExceptionReporterForm(Exception exception, bool getSystemInformation,
								Byte[] screenshot, string additionalInfo, string userName, string userEmail)
		{
			InitializeComponent();

			//Create the exception reporter object
			BriveZo.Core.Win.ExceptionReporter exReporter = new BriveZo.Core.Win.ExceptionReporter();
			exReporter.IncludeSystemInformation = getSystemInformation;
			exReporter.ScreenshotData = screenshot;
			exReporter.AdditionalSystemInformation = additionalInfo;
			exReporter.Exception = exception;
			Reporter = exReporter;

			//Get system info
			if(getSystemInformation)
				TxtSystemInformation.Text = Reporter.GetFormattedSystemInformation();

			//Get exception data
            this.TxtExceptionInfo.Text = exception.ToString();

            this.UserName = userName;
            this.UserEmail = userEmail;

            TxtUserName.Text = userName;
            TxtUserEmail.Text = userEmail;

            if (screenshot != null && screenshot.Length > 0)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(screenshot);
                using (Image img = Image.FromStream(ms))
                    this.PictureScreenshot.Image = new Bitmap(img);
                ms.Close();
                ms.Dispose();
            }
		}

        public String UserName { get; set; }

        public String UserEmail { get; set; }

		/// <summary>
		/// Holds exception information in a <see cref="BriveZo.Core.Win.ExceptionReporter"/> object
		/// </summary>
		private BriveZo.Core.Win.ExceptionReporter Reporter
		{
			get
			{
				return exReporter;
			}
			set
			{
				exReporter = value;
			}
		}

		/// <summary>
		/// Indica si el texto del mensaje ya se ha borrado al recibir el foco por primera vez.
		/// </summary>
		private bool UserPrefersSendingMessage
		{
			get
			{
				return userPrefersMessage;
			}
			set
			{
				userPrefersMessage = value;
			}
		}

		/// <summary>
		/// Controla que el mesnaje de ha mandado permitiendo que se envíe por segunda vez
		/// si no se mandó la primera vez
		/// </summary>
		private bool ReportSentSucessfully
		{
			get
			{
				return reportSentSucessfully;
			}
			set
			{
				reportSentSucessfully = value;
			}
		}

		/// <summary>
		/// Sends the serialized report to the target WebService
		/// </summary>
		private void BtnSend_Click(object sender, EventArgs e)
		{
            BtnSend.Enabled = false;
            SendData(true, false);
            if (ReportSentSucessfully)
                Close();
            else
                BtnSend.Enabled = true;
		}

        private void BtnOk_Click(object sender, EventArgs e)
        {
            SendData(false, true);
            this.Close();
        }

        /// <summary>
        /// Destinado a que se haga un proceso de envío cuando cierran el formuarlio.
        /// </summary>
        private void ExceptionReporterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ReportSentSucessfully)
            {
                return;
            }

            SendData(false, true);
        }


		/// <summary>
		/// Al poner el foco el texto de mensaje de usuario se borra
		/// </summary>
		private void TxtMessage_Enter(object sender, EventArgs e)
		{
            if (UserPrefersSendingMessage) return;

            this.TxtMessage.Text = string.Empty;

            UserPrefersSendingMessage = true;
		}

        /// <summary>
        /// To send data to the web
        /// </summary>
        private void SendData(bool showMessages, bool automatic)
        {
            try
            {
                MethodInvoker mi = null;
                MethodInvoker mi2 = null;

                if (showMessages)
                {
                    if (mi == null)
                    {
                        mi = delegate()
                        {
                            this.label3.Text = "Sending report to BriveZo.";
                        };
                    }

                    this.BeginInvoke(mi);
                }

                UserName = TxtUserName.Text;
                UserEmail = TxtUserEmail.Text;
                Reporter.Message = TxtMessage.Text;
                Reporter.UserName = TxtUserName.Text;
                Reporter.UserEmail = TxtUserEmail.Text;
                Reporter.Automatic = automatic;
                Reporter.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
                Reporter.SendReport();

                ReportSentSucessfully = true;

                if (showMessages)
                {
                    if (mi2 == null)
                    {
                        mi2 = delegate()
                        {
                            this.label3.Text = "Report sent successfully.\n\nThanks!!";
                        };
                    }

                    this.BeginInvoke(mi2);

                    System.Threading.Thread.Sleep(3000);

                    System.Windows.Forms.MessageBox.Show("Report sent successfully.\n\nThanks!!");
                }
            }
            catch (Exception ex)
            {
                if (showMessages)
                    System.Windows.Forms.MessageBox.Show("The report could not be sent.\n\n" + ex.Message);
            }
        }        
	}
}
