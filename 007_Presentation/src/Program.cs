/*
 * Starts the reporter desktop application as a single instance: it configures logging and skins,
 * and hands off to an already running copy if there is one. Otherwise it initializes settings,
 * directories, configuration, the application controller and license data before starting the
 * controller. The controller, license info and command-line arguments live in static fields behind
 * get/set pairs, so other code can reach the current session. Unhandled UI-thread exceptions go to
 * a reporting dialog and end the application. Whenever the try block exits, the controller is
 * flushed and disposed and the configuration is finalized.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Presentation.Forms.ExceptionReporter.View;
using BriveZo.Core.Win.Licensing;
using BriveZo.Reporter.Presentation;
using log4net.Config;
using DevExpress.Skins;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.UserSkins;
using log4net;
using BriveZo.Core.Win.Logging;
using BriveZo.Reporter.Properties;
using Resources = BriveZo.Reporter.Properties.Resources;
using BriveZo.Core.Win.Extensibility;
using DevExpress.XtraEditors;

internal static class Program
{
    private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

	private static ApplicationController myProcessSession;
	
	private static LicenseInfo licenseInfo;

    private static string[] myArgs;

	internal static ApplicationController GetCurrentContext()
	{
		return myProcessSession;
	}

	private static void SetCurrentContext(ApplicationController value)
	{
		myProcessSession = value;
	}

	internal static LicenseInfo GetLicenseInfo2()
	{
		return licenseInfo;
	}

	private static void SetLicenseInfo(LicenseInfo value)
	{
		licenseInfo = value;
	}

    internal static string[] GetCommandLineArgs()
    {
	    return myArgs;
    }

    private static void SetCommandLineArgs(string[] value)
    {
	    myArgs = value;
    }

    [STAThread]
    private static void Main(string[] args)
    {
        XmlConfigurator.Configure();

		if (!NativeVista.IsVista)
		{
			SkinManager.EnableFormSkins();
		}

        SetCommandLineArgs(args);
		
		Process current = Process.GetCurrentProcess();
		// When another instance is found, its window is raised and this process returns before the
		// try block, so Initialize and FinalizeInternal never run.
		Process prior = current.GetPriorRunningProcess();
		
		if (prior != null)
		{
			prior.BringMainWindowToFront();
			
			return;
		}

        NorlaTiaHelper.IsActive = Settings.Default.ImprovementProgram;

        try
        {
    		Initialize();
			
			// Only a non-null license whose edition is not Free reaches the start logic. With no
			// license or a Free edition, Main falls through to FinalizeInternal without starting
			// the controller.
			if ((GetLicenseInfo2() != null) && (GetLicenseInfo2().Edition != ProductEdition.Free))
			{
				if (!GetLicenseInfo2().CanUseReporter)
				{
					DialogResult choice = MessageBox.Show(Resources.InvalidEditionMessage, Resources.InvalidEditionCaption, MessageBoxButtons.YesNo);

					if (choice == DialogResult.Yes)
					{
						new DesktopLicenseManager().InstallLicense(GetLicenseInfo2());
					}
				}
				else
				{
					GetCurrentContext().StartApplication();
				}
			}
        }
        catch (InitializationException ex)
        {
			XtraMessageBox.Show(ex.Message, Resources.ApplicationNameForDisplay, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            Log.Fatal(Resources.InitializationErrorMessage, ex);
        }
        catch (Exception ex)
        {
            Log.Fatal(Resources.ApplicationErrorMessage, ex);
        }
        finally
        {
			FinalizeInternal();
        }
    }

	private static void Initialize()
	{
		// Look and Feel
		OfficeSkins.Register();
		BonusSkins.Register();

		SkinManager.EnableFormSkins();
		
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		// Handles exceptions on the UI thread. Each step is wrapped separately, so a failure in
		// usage reporting or in the report dialog is logged and the handler still reaches the
		// fatal log and Application.Exit.
		Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				NorlaTiaHelper.LogUsageAsync(Resources.ExceptionCategoryInformational, e.Exception.ToString());
			}
			catch
			{
				Log.Error(Resources.LogReportSendingErrorMessage);
			}

			try
			{
				using (ExceptionReporterForm form = new ExceptionReporterForm(e.Exception, true, Application.OpenForms.Get<MainForm>().TakeScreenshot(ApplicationInfo.ErrorsDirectory), 
					null, Settings.Default.UserName, Settings.Default.UserEmail))
				{
					form.ShowDialog();

					// Only non-empty entries overwrite the stored name and email, so leaving a
					// field blank in the dialog keeps the earlier value.
					if (!String.IsNullOrEmpty(form.UserName))
					{
						Settings.Default.UserName = form.UserName;
					}

					if (!String.IsNullOrEmpty(form.UserEmail))
					{
						Settings.Default.UserEmail = form.UserEmail;
					}
				}

				Settings.Default.Save();
			}
			catch (Exception ex)
			{
				Log.Fatal(Resources.ErrorWhileReportingExceptionMessage, ex);
			}

			Log.Fatal(Resources.UnhandledExceptionOccuredMessage, e.Exception);

			Application.Exit();
		};

		try
		{
			if (Settings.Default.UpgradeRequired)
			{
				// Upgrade copies in settings saved by an earlier install of the application.
				// Clearing the flag afterwards limits this to the first run that sees it set.
				Settings.Default.Upgrade();

				Settings.Default.UpgradeRequired = false;
			}

			ApplicationInfo.EnsureDirectoriesExist();
		}
		catch (InitializationException ex)
		{
			// Only InitializationException is rewrapped with a user-facing message. Other
			// exception types pass up to Main's general catch, which logs them without showing a
			// dialog.
			throw new InitializationException(Resources.InitializationErrorMessage, ex);
		}

		try
		{
			ApplicationInfo.InitializeConfiguration();
		}
		catch (InitializationException ex)
		{
			throw new InitializationException(Resources.InitializationErrorMessage, ex);
		}

		try
		{
			// The controller is stored before it is configured, so that if SetConnectionString or
			// SetDatabase throws, FinalizeInternal still finds and disposes it.
			SetCurrentContext(new ApplicationController());

			GetCurrentContext().SetConnectionString(Settings.Default.ConnectionString);
			
			GetCurrentContext().SetDatabase(Settings.Default.ConnectionType);
		}
		catch (InitializationException ex)
		{
			throw new InitializationException(Resources.DatabaseOperationsErrorMessage, ex);
		}

		SetLicenseInfo(new DesktopLicenseManager().GetLicenseInfo());
	}

	private static void FinalizeInternal()
	{
		// The null check covers failures inside Initialize that happen before a controller is
		// created.
		if (GetCurrentContext() != null)
		{
			GetCurrentContext().Flush();
			GetCurrentContext().Dispose();
		}
		
		ApplicationInfo.FinalizeConfiguration();
	}
}
