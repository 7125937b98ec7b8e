/*
 * Handles a fatal exception. It first logs the exception to a remote error log. When the runtime
 * configuration asks for it, it then shows a report dialog with a screenshot of the main form and
 * keeps the name and e-mail the user entered for next time.
 */
using System;
using System.Windows.Forms;
using BriveZo.Core.Win.Presentation.Forms.ExceptionReporter.View;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Dashboard.Presentation;
using BriveZo.Resources;
using Settings = BriveZo.Dashboard.Properties.Settings;

internal sealed class UnhandledExceptionReporter : ExceptionHandler
{
	protected override void OnHandleException(Exception exception)
	{
		// A failed remote log is swallowed so the report dialog still appears.
		try
		{
			NorlaTiaHelper.LogUsage(new Uri("http://Dashboard/NetErrorLog/"),
                BriveZo.Resources.Properties.Resources.MIRIVOExceptionUIDKey,
				exception.ToString());
		}
		catch
		{	// no-op
		}

		if (RuntimeConfiguration != null &&
			RuntimeConfiguration.SendErrorReportDialogOnFatalException)
		{
			try
			{
                using (ExceptionReporterForm dialog = new ExceptionReporterForm(exception, true,
                    System.Windows.Forms.Application.OpenForms.Get<MainForm>().TakeScreenshot(
						ApplicationInfo.ErrorsDirectory),
					null,
					Settings.Default.UserName,
					Settings.Default.UserEmail))
				{
					dialog.ShowDialog();
					// Blank fields keep the stored values rather than clearing them.
					if (!string.IsNullOrEmpty(dialog.UserName))
					{
						Settings.Default.UserName = dialog.UserName;
					}
					if (!string.IsNullOrEmpty(dialog.UserEmail))
					{
						Settings.Default.UserEmail = dialog.UserEmail;
					}
					Settings.Default.Save();
				}
			}
			catch (Exception f)
			{
				LogException("Exception catched in ExceptionHandlerImpl.OnHandleException", f);
			}
		}
        else if (System.Diagnostics.Debugger.IsAttached)
        {
            // With no dialog to show, an attached debugger stops here.
            System.Diagnostics.Debugger.Break();
        }
	}
}
