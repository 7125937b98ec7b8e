/*
 * Asks an update server for the newest product version and offers the user a download dialog at
 * most once for each newly seen server version. Two stored settings carry state between runs:
 * LastVersionCheck holds the newest server version already seen, and CurrentVersionCheck holds the
 * client version recorded by the previous run. The command reads both through child commands,
 * sends usage as "register" or "check" through GetMostRecentProductVersionCommand, and compares
 * the versions. It writes both settings back only when the server returned a usable version.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain.Base;
    using BriveZo.Core.Win;
    using BriveZo.Core.Win.Logging;
    using BriveZo.Core.Win.Presentation.Forms.NewVersionAvailable.View;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;
    using System.Diagnostics;
    using System.Reflection;
    using System.Web;
    using System.Windows.Forms;
    using BriveZo.Business.Domain;


    public class CheckForNewerVersionCommand : Command {
        /// <summary>
        /// Assembly whose version is treated as the installed client version.
        /// </summary>
        private Assembly m_Assembly;
        /// <summary>
        /// Serial number sent to the server inside the extra data string.
        /// </summary>
        private int m_Serial;

        #region Constructors

        private CheckForNewerVersionCommand(Assembly assembly, int serial) {
            Validator.ArgumentNotNull(assembly, "assembly");
            SetSerial(serial);
            SetAssembly(assembly);
        }

        #endregion

        #region Private Methods

        private Assembly GetAssembly() {
            return m_Assembly;
        }

        private void SetAssembly(Assembly assembly) {
            m_Assembly = assembly;
        }

        private int GetSerial() {
            return m_Serial;
        }

        private void SetSerial(int serial) {
            m_Serial = serial;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="CheckForNewerVersionCommand" />.
        /// </summary>
        public static CheckForNewerVersionCommand Create(Assembly assembly, int serial) {
            return new CheckForNewerVersionCommand(assembly, serial);
        }

        #endregion

        #region Core Command Overrides

        protected override void ExecuteInternal() {
            LogInfo(Resources.LogApplicationCheckingForNewVersion);

            Version serverVersion, ignoredServerVersion;
            var clientVersion = GetAssembly().GetName().Version;

            // Both child commands share this command's Log, Logger and Notifier, and each yields a
            // DatabaseSetting whose empty Value means nothing was stored yet.
            var getLastVersionCheck = ((Command) GetLastVersionCheckCommand.Create().Using(Log).Using(Logger)
                                                .Using(Notifier)).Cast<GetLastVersionCheckCommand>();
            var getCurrentVersionCheck = ((Command) GetCurrentVersionCheckCommand.Create().Using(Log).Using(Logger)
                                                    .Using(Notifier)).Cast<GetCurrentVersionCheckCommand>();

            getLastVersionCheck.Execute();

            if (getLastVersionCheck.HasError || string.IsNullOrEmpty(getLastVersionCheck.Result.Value)) {
                serverVersion = new Version(0, 0, 0, 0);
            }
            else {
                serverVersion = new Version(getLastVersionCheck.Result.Value);                
            }

            getCurrentVersionCheck.Execute();
            if (getCurrentVersionCheck.HasError || string.IsNullOrEmpty(getCurrentVersionCheck.Result.Value)) {
                ignoredServerVersion = new Version(0, 0, 0, 0);
            }
            else {
                ignoredServerVersion = new Version(getCurrentVersionCheck.Result.Value);                
            }
            
            bool registerUsing;
            // True when the version recorded by the previous run matches the running assembly, so
            // the server gets "register". The first run, or the first run after the client version
            // changes, sends "check" instead.
            registerUsing = clientVersion == ignoredServerVersion;

            var extraData = string.Format(@"A{0}B{1}C{2}", clientVersion, m_Serial,
                                      Assembly.GetEntryAssembly().ManifestModule.Name);

            var checkUri = new UriBuilder("https", "updates.example", 443, "index.php");
            var getMostRecentProductVersion = ((Command) GetMostRecentProductVersionCommand.Create(checkUri.Uri, registerUsing ? "register" : "check", extraData).Using(Log).Using(
                Logger).Using(Notifier)).Cast<GetMostRecentProductVersionCommand>();

            getMostRecentProductVersion.Execute();

            // A failed server request is copied to this command's Error, and neither setting is
            // updated.
            if (getMostRecentProductVersion.HasError) {
                Error = getMostRecentProductVersion.Error;
            }
            else {
                // A major part of 0 is how GetMostRecentProductVersionCommand reports that no
                // version could be parsed from the reply.
                if (getMostRecentProductVersion.Result.Version.Major > 0) {
                    if ((getMostRecentProductVersion.Result.Version != serverVersion) &&
                        (getMostRecentProductVersion.Result.Version > clientVersion)) {

                        // Newer version is available
                        LogWarn(string.Format(Resources.LogANewVersionIsAvailable,
                                              getMostRecentProductVersion.Result.Version));

                        var newVersionAvailableForm = new NewVersionAvailableForm();
                        var newVersionResult = newVersionAvailableForm.ShowDialog(
                            string.Format(Resources.MessageANewVersionIsAvailable,
                                          getMostRecentProductVersion.Result.Version,
                                          getMostRecentProductVersion.Result.Version),
                            Resources.MessageANewVersionIsAvailableCaption);

                        // Yes opens the download page through Process.Start and logs it; any other
                        // answer only logs that the page was skipped.
                        if (newVersionResult == DialogResult.Yes) {
                            // Open download page here
                            Process.Start(@"https://updates.example/index.php?mt=product_download&category=gemini");
                            LogInfo(Resources.LogDownloadPageAccessed);
                        }
                        else {
                            LogWarn(Resources.LogDownloadPageSkipped);
                        }
                    }
                    else if (getMostRecentProductVersion.Result.Version > clientVersion) {
                        LogWarn(string.Format(Resources.NewVersionAvailableButSkipped,
                                              getMostRecentProductVersion.Result.Version, clientVersion, serverVersion));
                    }
                    else {
                        LogInfo(string.Format(
                            Resources.NoNewVersionAvailable, getMostRecentProductVersion.Result.Version, clientVersion,
                            serverVersion));
                    }

                    // The null checks skip a setting whose read produced none. Otherwise each
                    // setting, possibly newly created, is saved with the running client version or
                    // the server version, so the next run compares against them.
                    if (getCurrentVersionCheck.Result != null) {
                        getCurrentVersionCheck.Result.Value = clientVersion.ToString();
                        DomainObject<DatabaseSetting>.SaveOrUpdate(getCurrentVersionCheck.Result);
                    }
                    if (getLastVersionCheck.Result != null) {
                        getLastVersionCheck.Result.Value = getMostRecentProductVersion.Result.Version.ToString();
                        DomainObject<DatabaseSetting>.SaveOrUpdate(getLastVersionCheck.Result);
                    }
                }
                else {
                    LogWarn(string.Format(Resources.ErrorNoVersionAvailable, getMostRecentProductVersion.Result.Version));
                }
            }
        }

        #endregion
    }
}
