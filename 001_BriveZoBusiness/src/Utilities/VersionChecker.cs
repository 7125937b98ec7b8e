using System;
using System.IO;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;

namespace BriveZo.Business.Utilities
{
    /// <summary>Versions of the program and of the reference data: remote, local and in the database</summary>
    public static class VersionChecker
    {
        /// <summary>File of the reference data directory holding its version</summary>
        public const string ReferenceDataVersionFileName = "Version.txt";

        // The version service is not rebuilt: the check asks this machine, and fails as the callers expect.
        private static readonly Uri CheckUri = new UriBuilder("http", "localhost", 80, "index.php").Uri;

        /// <summary>Asks the version service for the most recent program version</summary>
        public static ProductVersion CheckRemoteSoftwareVersion(string currentVersion, string serial, bool firstRun)
        {
            return GetRemoteVersion(firstRun ? "register" : "check", string.Format(@"A{0}B{1}", currentVersion, serial));
        }

        /// <summary>Asks the version service for the most recent reference data version</summary>
        public static ProductVersion CheckRemoteReferenceDataVersion()
        {
            return GetRemoteVersion("definitions", string.Empty);
        }

        /// <summary>Version of the reference data extracted in the directory; 0.0.0.0 when it has none</summary>
        public static Version CheckLocalReferenceDataVersion(string referenceDataDirectory)
        {
            string fileName = Path.Combine(referenceDataDirectory, ReferenceDataVersionFileName);

            if (!File.Exists(fileName))
                return new Version(0, 0, 0, 0);

            return ParseVersion(File.ReadAllText(fileName).Trim());
        }

        /// <summary>Version of the reference data imported in the database; 0.0.0.0 when none was</summary>
        public static Version CheckDatabaseReferenceDataVersion()
        {
            DatabaseSetting setting = DatabaseSetting.GetByName(DatabaseSetting.ReferenceDataVersionKey);

            return ParseVersion(setting != null ? setting.Value : null);
        }

        /// <summary>Stores the version of the reference data imported in the database</summary>
        public static void SetDatabaseReferenceDataVersion(Version version)
        {
            DatabaseSetting.SaveOrUpdate(DatabaseSetting.ReferenceDataVersionKey, version.ToString());
        }

        private static ProductVersion GetRemoteVersion(string usage, string extraData)
        {
            GetMostRecentProductVersionCommand command = GetMostRecentProductVersionCommand.Create(CheckUri, usage, extraData);
            command.Execute();

            if (command.HasError)
                throw command.Error;

            return command.Result;
        }

        private static Version ParseVersion(string text)
        {
            Version version;
            return Version.TryParse(text, out version) ? version : new Version(0, 0, 0, 0);
        }
    }
}
