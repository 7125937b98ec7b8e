// Stand-in for ObreTix.Licensing (not served): a plain form offering to evaluate the program, to
// install a licence, or to close. Evaluate is offered only while the evaluation lasts.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTix.Licensing
{
	public class EvaluationDialog : Form
	{
		public const int EvaluationDays = 14;

		private readonly Button evaluateButton = new Button();
		private readonly Button installButton = new Button();
		private readonly Button closeButton = new Button();
		private readonly Label messageLabel = new Label();
		private EvaluationDialogResult result = EvaluationDialogResult.Closing;

		public EvaluationDialog(RegistryEvaluationMonitor monitor, string product)
		{
			int days = monitor.DaysInUse;
			bool inEvaluation = days <= EvaluationDays;

			Text = "Evaluation";
			ClientSize = new Size(420, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			messageLabel.SetBounds(12, 12, 396, 60);
			messageLabel.Text = inEvaluation
				? string.Format("No licence is installed for this {0}. You are on day {1} of a {2}-day evaluation.", product, days, EvaluationDays)
				: string.Format("No licence is installed for this {0}, and the {1}-day evaluation has ended.", product, EvaluationDays);
			evaluateButton.SetBounds(12, 90, 120, 26);
			evaluateButton.Text = "Evaluate";
			evaluateButton.Enabled = inEvaluation;
			evaluateButton.Click += (s, e) => Choose(EvaluationDialogResult.Evaluate);
			installButton.SetBounds(150, 90, 120, 26);
			installButton.Text = "Install licence...";
			installButton.Click += (s, e) => Choose(EvaluationDialogResult.InstallLicense);
			closeButton.SetBounds(288, 90, 120, 26);
			closeButton.Text = "Close";
			closeButton.Click += (s, e) => Choose(EvaluationDialogResult.Closing);
			Controls.AddRange(new Control[] { messageLabel, evaluateButton, installButton, closeButton });
		}

		public new EvaluationDialogResult ShowDialog()
		{
			result = EvaluationDialogResult.Closing;
			base.ShowDialog();
			return result;
		}

		private void Choose(EvaluationDialogResult choice)
		{
			result = choice;
			Close();
		}
	}
}
