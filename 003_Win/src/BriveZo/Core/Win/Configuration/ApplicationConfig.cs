using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace BriveZo.Core.Win.Configuration
{
	/// <summary>
	/// The settings the programs share, read from the appSettings of a configuration file. A file
	/// that isn't there yet is first written from the default BriveZo.exe.config shipped beside
	/// this assembly; a setting the file lacks keeps its default.
	/// </summary>
	public class ApplicationConfig : IDisposable
	{
		public const string DefaultFileName = "BriveZo.exe.config";

		public ApplicationConfig()
		{
			Database = Database.MySql;
			DatabaseConnectionString = string.Empty;
			LogsDirectory = string.Empty;
			MaxBytesPerParsingCycle = 52428800L;
			MaxSessionsPerParsingCycle = 2000;
		}

		public Database Database { get; set; }
		public string DatabaseConnectionString { get; set; }
		public string LogsDirectory { get; set; }
		public long MaxBytesPerParsingCycle { get; set; }
		public int MaxSessionsPerParsingCycle { get; set; }

		public void Load(string fileName)
		{
			Validator.ArgumentNotNullOrEmpty(fileName, "fileName");
			if (!File.Exists(fileName))
			{
				string defaults = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), DefaultFileName);
				if (!File.Exists(defaults)) return;
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				File.Copy(defaults, fileName);
			}

			ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = fileName };
			KeyValueConfigurationCollection settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
			if (settings["Database"] != null) Database = (Database)Enum.Parse(typeof(Database), settings["Database"].Value, true);
			if (settings["DatabaseConnectionString"] != null) DatabaseConnectionString = settings["DatabaseConnectionString"].Value;
			if (settings["LogsDirectory"] != null) LogsDirectory = settings["LogsDirectory"].Value;
			if (settings["MaxBytesPerParsingCycle"] != null) MaxBytesPerParsingCycle = long.Parse(settings["MaxBytesPerParsingCycle"].Value);
			if (settings["MaxSessionsPerParsingCycle"] != null) MaxSessionsPerParsingCycle = int.Parse(settings["MaxSessionsPerParsingCycle"].Value);
		}

		public void Dispose()
		{
		}
	}
}
