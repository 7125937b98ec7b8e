using System;
using BriveZo.Business;
using MySql.Data.MySqlClient;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	/// <summary>
	/// The programs' MySQL path on the local MariaDB: a database of the tests' own, its schema made from the mappings,
	/// and the session manager the forms save through.
	/// </summary>
	public sealed class LocalDatabase
	{
		/// <summary>
		/// Why the tests on the database don't run yet: the session factory on MariaDB is issue 10's. With its
		/// configuration keys as NHibernate 3.3 reads them (dialect, connection.*; no SysCache) they pass, but for
		/// deleting a profile: the strategies' native SQL names tables in capitals, which MariaDB on Linux tells apart.
		/// </summary>
		public const string Blocked = "needs issue 10: NHibernateSessionManager's configuration on NHibernate 3.3 and MariaDB";

		private const string Server = "Server=localhost;Uid=brivezo;Pwd=brivezo;";
		private const string Name = "brivezo_settings_tests";

		public LocalDatabase()
		{
			using (var connection = new MySqlConnection(Server))
			{
				connection.Open();
				new MySqlCommand("CREATE DATABASE IF NOT EXISTS " + Name + " CHARACTER SET utf8", connection).ExecuteNonQuery();
			}
			NHibernateSessionManager.Instance.InitSessionFactory("BriveZo.Business.Dialects.BriveZoMySqlDialect, BriveZo.Business", "NHibernate.Driver.MySqlDataDriver", ConnectionString);
			new SchemaExport(NHibernateSessionManager.Config).Create(false, true);
		}

		public string ConnectionString
		{
			get { return Server + "Database=" + Name; }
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
	}

	[CollectionDefinition("database")]
	public sealed class DatabaseCollection : ICollectionFixture<LocalDatabase>
	{
	}
}
