using System;
using BriveZo.Business;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand;
using BriveZo.Core.Win;
using MySql.Data.MySqlClient;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	/// <summary>
	/// The programs' MySQL path on the local MariaDB: a database of the tests' own (dropped afterwards), opened and
	/// given its schema by the programs' own commands, and the session manager the forms save through.
	/// </summary>
	public sealed class LocalDatabase : IDisposable
	{
		private const string Server = "Server=localhost;Uid=brivezo;Pwd=brivezo";
		private const string Name = "brivezo_settings_tests";

		public LocalDatabase()
		{
			Execute(Server, "DROP DATABASE IF EXISTS " + Name + "; CREATE DATABASE " + Name);
			ICommandResult opened = InitializeDatabaseSessionCommand.Create(ConnectionString, Database.MySql).Execute();
			if (opened.HasError)
				throw opened.Error;
			ICommandResult created = CreateDatabaseSchemaCommand.Create().Execute();
			if (created.HasError)
				throw created.Error;
		}

		public string ConnectionString
		{
			get { return Server + ";Database=" + Name; }
		}

		/// <summary>Reads one value straight from the database, past the forms' session.</summary>
		public object Scalar(string sql, params object[] values)
		{
			using (var connection = new MySqlConnection(ConnectionString))
			{
				connection.Open();
				var command = new MySqlCommand(sql, connection);
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
				return command.ExecuteScalar();
			}
		}

		private static void Execute(string connectionString, string sql)
		{
			using (var connection = new MySqlConnection(connectionString))
			{
				connection.Open();
				new MySqlCommand(sql, connection).ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			NHibernateSessionManager.DisposeUnManagedResources();
			Execute(Server, "DROP DATABASE IF EXISTS " + Name);
		}
	}

	[CollectionDefinition("database")]
	public sealed class DatabaseCollection : ICollectionFixture<LocalDatabase>
	{
	}
}
