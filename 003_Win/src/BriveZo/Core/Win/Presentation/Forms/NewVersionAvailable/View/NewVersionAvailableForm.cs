using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveZo.Core.Win.Presentation.Forms.NewVersionAvailable.View
{
    /// <summary>
    /// Tells that a newer version is available and asks whether to open its download page (Yes) or not (No).
    /// </summary>
    public class NewVersionAvailableForm : Form
    {
        private readonly Label messageLabel;

        public NewVersionAvailableForm()
        {
            this.messageLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), TextAlign = ContentAlignment.MiddleLeft };
            Button yesButton = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button noButton = new Button { Text = "No", DialogResult = DialogResult.No, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            buttons.Controls.Add(noButton);
            buttons.Controls.Add(yesButton);

            this.Controls.Add(this.messageLabel);
            this.Controls.Add(buttons);
            this.AcceptButton = yesButton;
            this.CancelButton = noButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 160);
        }

        /// <summary>Shows the message with its caption and returns Yes or No</summary>
        public DialogResult ShowDialog(string message, string caption)
        {
            this.messageLabel.Text = message;
            this.Text = caption;

            return ShowDialog();
        }
    }
}
