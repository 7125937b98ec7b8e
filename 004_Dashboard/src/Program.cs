/*
 * Entry point that allows a single running instance, builds the application controller and license
 * through the module factory, and starts the dashboard only when the license allows it. Main first
 * stores the arguments. If another copy of the process is already running, it brings that window
 * forward and returns. StartApplication sets up skins, visual styles, the thread exception
 * handler, settings and configuration, then binds the controller and reads the license. Exceptions
 * go to the unhandled exception reporter, and EndApplication runs on every path after startup
 * begins.
 */
#region Imports

using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.UserSkins;

using BriveZo.Business;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;
using BriveZo.Dashboard.Properties;

#endregion

internal static class Program
    {
        #region Member Variables

        /// <summary>
        /// Set only in StartApplication and stays null if binding fails before it, which
        /// EndApplication checks for.
        /// </summary>
        private static ApplicationController m_App;
        private static LicenseInfo m_LicenseInfo;
        /// <summary>
        /// Holds the raw arguments passed to Main so other code can read them through
        /// GetCommandLineArgs.
        /// </summary>
        private static string[] m_AppArgs;

        #endregion

        #region Properties

        /// <summary>
        /// retrieves application instance
        /// </summary>
        internal static ApplicationController GetApplication()
        {
            return m_App;
        }

        private static void SetApplication(ApplicationController value)
        {
            m_App = value;
        }

        internal static LicenseInfo GetLicense()
        {
            return m_LicenseInfo;
        }

        private static void SetLicense(LicenseInfo value)
        {
            m_LicenseInfo = value;
        }

        internal static string[] GetCommandLineArgs()
        {
            return m_AppArgs;
        }

        private static void SetCommandLineArgs(string[] value)
        {
            m_AppArgs = value;
        }

        #endregion

        #region Main
        /// <summary>
        /// Main entry point for the Dashboard application
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            SetCommandLineArgs(args);

            Process priorProcess = PrimitiveTypesExtensions.GetPriorRunningProcess(Process.GetCurrentProcess());
            if (priorProcess != null)
            {
                PrimitiveTypesExtensions.BringMainWindowToFront(priorProcess);
                return;
            }

            try
            {
                StartApplication();

                // A null license or an edition of None skips startup without any message, so the
                // process goes straight to EndApplication.
                if (GetLicense() != null && GetLicense().Edition != ProductEdition.None)
                {
                    if (GetLicense().CanUseDashboard)
                    {
                        GetApplication().StartApplication();
                    }
                    else
                    {
                        // When the edition cannot use the dashboard, the user is offered a license
                        // install; either answer ends the run without starting the dashboard.
                        DialogResult response =
                            MessageBox.Show(@"Would you like to register your free trial license for this project?",
                                                    "License to Cast Stats Dashboard",
                                                    MessageBoxButtons.YesNo);

                        if (response == DialogResult.Yes)
                        {
                            new DesktopLicenseManager().InstallLicense(GetLicense());
                        }
                    }
                }
            }
            catch (InitializationException ex)
            {
                // Initialization failures are shown to the user and then reported, while other
                // exceptions are only reported.
                XtraMessageBox.Show(
                    ex.Message,
                    "Initialize the Cast Stats Dashboard",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                AppModuleFactory.GetInstance().Get<UnhandledExceptionReporter>().Handle(ex);
            }
            catch (Exception ex)
            {
                AppModuleFactory.GetInstance().Get<UnhandledExceptionReporter>().Handle(ex);
            }
            finally
            {
                EndApplication();
            }
        }

        #region Helper Methods for Main

        private static void StartApplication()
        {
            OfficeSkins.Register();
            BonusSkins.Register();

            SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            NorlaTiaHelper.IsActive = true;

            // Before anything, upgrade the config settings (when there is an upgrade)
            try
            {
                // This must run before the connection values are read below, because those come
                // from Settings.Default.
                if (Settings.Default.UpgradeRequired)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.UpgradeRequired = false;
                }
                ApplicationInfo.EnsureDirectoriesExist();
            }
            catch (InitializationException ex)
            {
                throw new InitializationException("An error occurred attempting to create the data directories.", ex);
            }
            try
            {
                ApplicationInfo.InitializeConfiguration();
            }
            catch (InitializationException ex)
            {
                throw new InitializationException("An error occurred attempting to create the data directories.", ex);
            }

            // We need to bind the dashboard here, because we require the application information
            try
            {
                // The controller is resolved only after configuration is initialized; its database
                // name comes from ConnectionString and its database from ConnectionType.
                SetApplication(AppModuleFactory.GetInstance().Get<ApplicationController>());
                GetApplication().SetDatabaseName(Settings.Default.ConnectionString);
                GetApplication().SetDatabase(Settings.Default.ConnectionType);
            }
            catch (InitializationException ex)
            {
                throw new InitializationException("An error occured attempting to bind to the Cast Stats Dashboard application.", ex);
            }

            // The license is read last, and Main relies on it being set whenever StartApplication
            // returns normally.
            SetLicense(AppModuleFactory.GetInstance().Get<ILicenseManager>().GetLicenseInfo());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            UnhandledExceptionReporter handler = AppModuleFactory.GetInstance().Get<UnhandledExceptionReporter>();
            handler.Handle(e.Exception);
            // Any exception on the UI thread is reported and then ends the message loop.
            Application.Exit();
        }

        private static void EndApplication()
        {
            if (GetApplication() != null)
            {
                // Flush comes before Dispose so pending work is written before the controller is
                // released, and configuration is finalized even when no controller was created.
                GetApplication().Flush();
                GetApplication().Dispose();
            }
            ApplicationInfo.FinalizeConfiguration();
        }

        #endregion

        #endregion
    }
