using System.IO;
using BriveZo.Core.Win;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ApplicationInfoTests
	{
		[Fact]
		public void CreatesItsFoldersAndLoadsTheConfigurationFile()
		{
			ApplicationInfo.EnsureDirectoriesExist();
			foreach (var directory in new[] { ApplicationInfo.DataDirectory, ApplicationInfo.TempDirectory, ApplicationInfo.ErrorsDirectory, ApplicationInfo.ReferenceDataDirectory, ApplicationInfo.LayoutFilesDirectory, ApplicationInfo.ConfigurationDirectory, ApplicationInfo.LogFilesDirectory })
				Assert.True(Directory.Exists(directory), directory);

			ApplicationInfo.InitializeConfiguration();

			Assert.True(File.Exists(ApplicationInfo.ConfigurationFile));
			Assert.Equal(Database.MySql, ApplicationInfo.Configuration.Database);
			Assert.Equal("NHibernate.Driver.MySqlDataDriver", ApplicationInfo.GetDataBaseDriver());
			Assert.Contains("Database=brivezo", ApplicationInfo.GetConnectionString());
			Assert.Equal(ApplicationInfo.LogFilesDirectory, ApplicationInfo.GetLogFilesDirectory());
			ApplicationInfo.FinalizeConfiguration();
		}
	}
}
