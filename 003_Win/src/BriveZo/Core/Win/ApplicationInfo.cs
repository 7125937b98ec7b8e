/*
 * Holds process-wide paths, service identifiers and database settings as static state, so every
 * part of the application resolves the same locations. The static constructor builds every
 * directory and file path from the machine's common application data folder before any member is
 * read, and EnsureDirectoriesExist then creates part of that tree on disk and opens write access
 * on it. InitializeConfiguration must run before GetLogFilesDirectory, GetConnectionString,
 * GetDataBaseDriver or GetDataBaseDialect, because all of them read the loaded Configuration.
 * FinalizeConfiguration disposes it at shutdown. The database kind chosen in that configuration
 * selects the connection string and the NHibernate driver and dialect names.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;

using BriveZo.Core.Win.Configuration;

namespace BriveZo.Core.Win
{
	public static class ApplicationInfo
	{
		/// <summary>
		/// Read from the Windows Forms application's product name on each access rather than
		/// stored.
		/// </summary>
		public static string ApplicationTitle { get { return System.Windows.Forms.Application.ProductName; } }
		public static string SqlServerExpressServiceDisplayName { get { return "SQL Server (SQLEXPRESS)"; } }

		private static ApplicationConfig config;
		public static ApplicationConfig Configuration { get { return config; } private set { config = value; } }

		private static string configurationFile;
		public static string ConfigurationFile { get { return configurationFile; } private set { configurationFile = value; } }


		/// <summary>
		/// Each service uses its type's simple name as service name, object name and TCP channel
		/// name, so renaming the class changes all three at once; the three services use distinct
		/// fixed ports 8229, 8239 and 8249.
		/// </summary>
		public static string CollectorServiceName { get { return typeof(Collector.CollectorService).Name; }  }
		public static string CollectorServiceDescription { get { return "BriveZo Collector Api Service"; } }
		public static string CollectorServiceObjectName { get { return typeof(Collector.CollectorService).Name; } }
		public static string CollectorServiceTcpChannelName { get { return typeof(Collector.CollectorService).Name; } }
		public static int CollectorServiceTcpPort { get { return 8229; } }
		 
		public static string MonitorServiceName { get { return typeof(Monitor.MonitorService).Name; } }
		public static string MonitorServiceDescription { get { return "BriveZo Audible Monitor Api Service"; } }
		public static string MonitorServiceObjectName { get { return typeof(Monitor.MonitorService).Name; } }
		public static string MonitorServiceTcpChannelName { get { return typeof(Monitor.MonitorService).Name; } }
		public static int MonitorServiceTcpPort { get { return 8239; } }

		public static string SilenceDetectorServiceName { get { return typeof(Monitor.SilenceDetector.SilenceDetectorService).Name; } }
		public static string SilenceDetectorServiceDescription { get { return "BriveZo Silence Detector Api Service"; } }
		public static string SilenceDetectorServiceObjectName { get { return typeof(Monitor.SilenceDetector.SilenceDetectorService).Name; } }
		public static string SilenceDetectorServiceTcpChannelName { get { return typeof(Monitor.SilenceDetector.SilenceDetectorService).Name; } }
		public static int SilenceDetectorServiceTcpPort { get { return 8249; } }


		private static string applicationDirectory;
		public static string ApplicationDirectory { get { return applicationDirectory; } private set { applicationDirectory = value; } }

		private static string dataDirectory;
		public static string DataDirectory { get { return dataDirectory; } private set { dataDirectory = value; } }

		private static string logFilesDirectory;
		public static string LogFilesDirectory { get { return logFilesDirectory; } private set { logFilesDirectory = value; } }

		/// <summary>
		/// Returns the configured logs directory when it is non-empty, otherwise the default "Log
		/// files" folder under DataDirectory; calling it before InitializeConfiguration throws
		/// because Configuration is still null.
		/// </summary>
		public static string GetLogFilesDirectory()
		{
			if (!string.IsNullOrEmpty(Configuration.LogsDirectory)) return Configuration.LogsDirectory;
			else return LogFilesDirectory;
		}

		private static string plugInsDirectory;
		public static string PluginsDirectory { get { return plugInsDirectory; } private set { plugInsDirectory = value; } }

		private static string tempDirectory;
		public static string TempDirectory { get { return tempDirectory; } private set { tempDirectory = value; } }

		private static string debugDirectory;
		public static string DebugDirectory { get { return debugDirectory; } private set { debugDirectory = value; } }

		private static string layoutFilesDirectory;
		public static string LayoutFilesDirectory { get { return layoutFilesDirectory; } private set { layoutFilesDirectory = value; } }

		private static string configurationDirectory;
		public static string ConfigurationDirectory { get { return configurationDirectory; } private set { configurationDirectory = value; } }

		private static string errorsDirectory;
		public static string ErrorsDirectory { get { return errorsDirectory; } private set { errorsDirectory = value; } }

		private static string referenceDataDirectory;
		public static string ReferenceDataDirectory { get { return referenceDataDirectory; } private set { referenceDataDirectory = value; } }

		private static string referenceLocationsDataFile;
		public static string ReferenceLocationsDataFile { get { return referenceLocationsDataFile; } private set { referenceLocationsDataFile = value; } }

		private static string referenceLocationsDataDirectory;
		public static string ReferenceLocationsDataDirectory { get { return referenceLocationsDataDirectory; } private set { referenceLocationsDataDirectory = value; } }

		private static string referenceLocationsFlagsDataDirectory;
		public static string ReferenceLocationsFlagsDataDirectory { get { return referenceLocationsFlagsDataDirectory; } private set { referenceLocationsFlagsDataDirectory = value; } }

		private static string referenceLocationsMapsDataDirectory;
		public static string ReferenceLocationsMapsDataDirectory { get { return referenceLocationsMapsDataDirectory; } private set { referenceLocationsMapsDataDirectory = value; } }

		private static string referencePlayersDataDirectory;
		public static string ReferencePlayersDataDirectory { get { return referencePlayersDataDirectory; } private set { referencePlayersDataDirectory = value; } }

		private static string referencePlayersJpgDataDirectory;
		public static string ReferencePlayersJpgDataDirectory { get { return referencePlayersJpgDataDirectory; } private set { referencePlayersJpgDataDirectory = value; } }

		private static string dashboardLayoutFileName;
		public static string DashboardLayoutFileName { get { return dashboardLayoutFileName; } private set { dashboardLayoutFileName = value; } }

		private static string dashboardPlugInsDirectory;
		public static string DashboardPlugInsDirectory { get { return dashboardPlugInsDirectory; } private set { dashboardPlugInsDirectory = value; } }

		private static string dashboardPlugInsImportDirectory;
		public static string DashboardPlugInsImportDirectory { get { return dashboardPlugInsImportDirectory; } private set { dashboardPlugInsImportDirectory = value; } }

		/// <summary>
		/// The database file sits directly in DataDirectory; LocalDatabaseConnectionString is a
		/// format string whose {0} GetConnectionString fills with this path.
		/// </summary>
		public static string LocalDatabaseFullFileName { get { return DataDirectory + @"\SQLCompactEdition.sdf"; } }
		public static string LocalDatabaseConnectionString { get { return "Data source={0};DefaultLockEscalation=100;MaxDatabaseSize=4000"; } }
		public static string EmbeddedDatabaseConnectionString { get { return "Data Source=|DataDirectory|" + DataDirectory + @"\SQLCompactEdition.sdf"; } }


		/// <summary>
		/// Loads from ConfigurationFile, which the static constructor fixes, so the location cannot
		/// be changed before loading.
		/// </summary>
		public static void InitializeConfiguration()
		{
			Configuration = new ApplicationConfig();
			Configuration.Load(ConfigurationFile);
		}

		/// <summary>
		/// Does nothing when InitializeConfiguration never ran, because Configuration is then null.
		/// </summary>
		public static void FinalizeConfiguration()
		{
			if (Configuration != null) Configuration.Dispose();
		}

		/// <summary>
		/// Runs once before the first use of any member, and the order of assignments matters
		/// because each path is built from one set earlier: ReferenceLocationsFlagsDataDirectory,
		/// for example, chains DataDirectory, \Reference, \Locations and \Flags. Parts are joined
		/// with literal backslashes rather than Path.Combine.
		/// </summary>
		static ApplicationInfo()
		{
			// This is the folder of the assembly holding this class, which need not be the folder
			// of the process's executable.
			ApplicationDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// For example, if CommonApplicationData is C:\ProgramData, DataDirectory becomes
			// C:\ProgramData\BriveZo and ConfigurationFile becomes
			// C:\ProgramData\BriveZo\Configuration\BriveZo.exe.config.
			DataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\BriveZo";
			LogFilesDirectory = DataDirectory + @"\Log files";
			PluginsDirectory = DataDirectory + @"\Plugins";
			TempDirectory = DataDirectory + @"\Temp";
			DebugDirectory = DataDirectory + @"\Debug";
			ConfigurationDirectory = DataDirectory + @"\Configuration";
			ErrorsDirectory = DataDirectory + @"\Errors";
			ReferenceDataDirectory = DataDirectory + @"\Reference";
			ReferenceLocationsDataDirectory = ReferenceDataDirectory + @"\Locations";
			ReferenceLocationsFlagsDataDirectory = ReferenceLocationsDataDirectory + @"\Flags";
			ReferenceLocationsMapsDataDirectory = ReferenceLocationsDataDirectory + @"\Maps";
			ReferencePlayersDataDirectory = ReferenceDataDirectory + @"\Players";
			ReferencePlayersJpgDataDirectory = ReferencePlayersDataDirectory + @"\jpg";
			ReferenceLocationsDataFile = ReferenceLocationsDataDirectory + @"\Locations.xml";
			LayoutFilesDirectory = DataDirectory + @"\Layouts";
			DashboardLayoutFileName = string.Format(@"{0}\{1}", LayoutFilesDirectory, "DashboardLayout.xml");
			DashboardPlugInsDirectory = string.Format(@"{0}\{1}", PluginsDirectory, "Dashboard");
			DashboardPlugInsImportDirectory = string.Format(@"{0}\{1}", DashboardPlugInsDirectory, "Import");
			ConfigurationFile = ConfigurationDirectory + @"\BriveZo.exe.config";
		}

		/// <summary>
		/// Only these seven directories are created and given the permission rule; the plugin,
		/// debug and reference subfolders are not created by this method.
		/// </summary>
		public static void EnsureDirectoriesExist()
		{
			EnsureDirectoryExists(DataDirectory);
			EnsureDirectoryExists(TempDirectory);
			EnsureDirectoryExists(ErrorsDirectory);
			EnsureDirectoryExists(ReferenceDataDirectory);
			EnsureDirectoryExists(LayoutFilesDirectory);
			EnsureDirectoryExists(ConfigurationDirectory);
			EnsureDirectoryExists(LogFilesDirectory);
		}

		/// <summary>
		/// Local and Embedded both fill the local format with LocalDatabaseFullFileName; every
		/// other database kind uses the connection string stored in the configuration unchanged.
		/// </summary>
		public static string GetConnectionString()
		{
			if (Configuration.Database == Database.Local) return string.Format(LocalDatabaseConnectionString, LocalDatabaseFullFileName);
			else if (Configuration.Database == Database.Embedded) return string.Format(LocalDatabaseConnectionString, LocalDatabaseFullFileName);
			else return Configuration.DatabaseConnectionString;
		}

		/// <summary>
		/// Maps the configured database kind to an NHibernate driver type name. Local uses the SQL
		/// client driver, and any value not listed falls back to it as well.
		/// </summary>
		public static string GetDataBaseDriver()
		{
			switch (Configuration.Database)
			{
				case Database.Embedded: return "NHibernate.Driver.SqlServerCeDriver";
				case Database.Local:
				case Database.SqlServer2000:
				case Database.SqlServer2005:
				case Database.SqlServer2008: return "NHibernate.Driver.SqlClientDriver";
				case Database.MySql: return "NHibernate.Driver.MySqlDataDriver";
				case Database.Oracle: return "NHibernate.Driver.OracleDataClientDriver";
				default: return "NHibernate.Driver.SqlClientDriver";
			}
		}

		/// <summary>
		/// Local is paired with the SQL Server 2008 dialect to match its SqlClient driver. Unlisted
		/// values fall back to the SQL Server 2000 dialect.
		/// </summary>
		public static string GetDataBaseDialect()
		{
			switch (Configuration.Database)
			{
				case Database.Embedded: return "NHibernate.Dialect.MsSqlCeDialect";
				case Database.SqlServer2000: return "NHibernate.Dialect.MsSql2000Dialect";
				case Database.SqlServer2005: return "NHibernate.Dialect.MsSql2005Dialect";
				case Database.Local:
				case Database.SqlServer2008: return "NHibernate.Dialect.MsSql2008Dialect";
				case Database.MySql: return "NHibernate.Dialect.MySQLDialect";
				case Database.Oracle: return "NHibernate.Dialect.Oracle9iDialect";
				default: return "NHibernate.Dialect.MsSql2000Dialect";
			}
		}

		/// <summary>
		/// Null or empty paths are skipped. An existing directory still gets its permission check,
		/// so repeated calls only re-run that check.
		/// </summary>
		private static void EnsureDirectoryExists(string directory)
		{
			if (string.IsNullOrEmpty(directory)) return;
			if (!(Directory.Exists(directory))) Directory.CreateDirectory(directory);
			EnsureDirectoryIsWritable(directory);
		}

		/// <summary>
		/// Grants the world group full control over files created inside the directory unless an
		/// allow rule already exists for that group with write rights inheriting to files. Any
		/// failure, such as lacking rights to change the ACL, is swallowed, so startup continues
		/// without the rule.
		/// </summary>
		private static void EnsureDirectoryIsWritable(string directory)
		{
			try
			{
				// The world SID is translated to its localized account name so it can be compared
				// with rule identities, which GetAccessRules returns as NTAccount values.
				SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
				string worldIdentity = (sid.Translate(typeof(System.Security.Principal.NTAccount)) as NTAccount).ToString();

				DirectorySecurity ds = Directory.GetAccessControl(directory);
				AuthorizationRuleCollection rules = ds.GetAccessRules(true, true, typeof(NTAccount));
				// FullControl includes the Write bits, so a rule added on an earlier run matches
				// here and is not added twice; inherited rules count too, since GetAccessRules is
				// asked to include them.
				AuthorizationRule rule = rules.OfType<FileSystemAccessRule>().FirstOrDefault(r => string.Equals(r.IdentityReference.Value, worldIdentity) && r.AccessControlType == AccessControlType.Allow && (r.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write && (r.InheritanceFlags & InheritanceFlags.ObjectInherit) == InheritanceFlags.ObjectInherit);
				if (rule == null)
				{
					// ObjectInherit with InheritOnly makes the rule apply to files in the
					// directory but not to the directory itself or its subfolders, which is why
					// each listed folder is processed on its own.
					ds.AddAccessRule(new FileSystemAccessRule(worldIdentity, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
					Directory.SetAccessControl(directory, ds);
				}
			}
			catch { }
		}
	}
}
