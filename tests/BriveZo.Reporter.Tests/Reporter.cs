using System;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Business.Core.Commands;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Reporter.Presentation;

namespace BriveZo.Reporter.Tests
{
	/// <summary>What the Reporter's start does before its forms open, and the way to reach their controls.</summary>
	internal static class Reporter
	{
		private const string Server = "Server=localhost;Uid=brivezo;Pwd=brivezo";

		/// <summary>The tests' own database on the local MariaDB, made anew for each run.</summary>
		public const string ConnectionString = Server + ";Database=brivezo_reporter_tests";

		private static bool created;

		private static bool started;

		/// <summary>The folders, the extracted reference data and the evaluation licence the Reporter starts with.</summary>
		public static void Start()
		{
			if (started)
				return;
			ApplicationInfo.EnsureDirectoriesExist();
			ApplicationInfo.InitializeConfiguration();
			ICommandResult extracted = ExtractReferenceDataCommand.Create(ApplicationInfo.ReferenceDataDirectory).Execute();
			if (extracted.HasError)
				throw new InvalidOperationException("reference data", extracted.Error);
			Type program = typeof(MainForm).Assembly.GetType("Program");
			program.GetMethod("SetLicenseInfo", BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { new DesktopLicenseManager().GetLicenseInfo(true) });
			started = true;
		}

		/// <summary>The MariaDB session the Reporter's data source opens.</summary>
		public static void Connect()
		{
			CreateDatabase();
			ICommandResult result = InitializeDatabaseCommand.Create(Database.MySql, ConnectionString, true,
				ApplicationInfo.ReferencePlayersDataDirectory, ApplicationInfo.ReferenceLocationsDataDirectory).Execute();
			if (result.HasError)
				throw new InvalidOperationException("database", result.Error);
		}

		/// <summary>The tests' empty database, once a run.</summary>
		public static void CreateDatabase()
		{
			Start();
			if (!created)
			{
				using (var connection = new MySql.Data.MySqlClient.MySqlConnection(Server))
				{
					connection.Open();
					new MySql.Data.MySqlClient.MySqlCommand("DROP DATABASE IF EXISTS brivezo_reporter_tests; CREATE DATABASE brivezo_reporter_tests", connection).ExecuteNonQuery();
				}
				created = true;
			}
		}

		/// <summary>A form's control or component, by the field the form keeps it in.</summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Clicks a button through its Click event, as a user would; it also reaches a button that the licence disables
		/// or that sits on a tab page not shown.
		/// </summary>
		public static void Press(Control button)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
		}

		/// <summary>Calls one of the form's own handlers or methods as its control would.</summary>
		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
		}
	}
}
