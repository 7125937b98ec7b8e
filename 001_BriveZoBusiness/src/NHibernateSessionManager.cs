using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Web;
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Mapping.Attributes;
using NHibernate.Cfg;
using Configuration=NHibernate.Cfg.Configuration;
using BriveZo.Business.Domain;
using BriveZo.Business.Core.Extensibility;
using System.Configuration;
using System.Reflection;

namespace BriveZo.Business {
	public sealed class NHibernateSessionManager {
		private const string THREAD_TRANSACTION_KEY = "THREAD_TRANSACTION";
		private const string THREAD_SESSION_KEY = "THREAD_SESSION";

		#region Thread-safe, lazy Singleton
		private NHibernateSessionManager()
		{
		}

		/// <summary>
		/// This is a thread-safe singleton.
		/// </summary>
		public static NHibernateSessionManager Instance {
		    get {
		        return Nested.instance;
		    }
		}

        private sealed class Nested
        {
            internal static readonly NHibernateSessionManager instance = new NHibernateSessionManager();
        }
		#endregion
		
        #region CloseCurrent
        /// <summary>
        /// Closes the session factory of the current instance.
        /// </summary>
        public static void CloseCurrent()
        {
            Instance.SessionFactory.Close();
        }
        #endregion

        #region ClearCurrent
        public static void ClearCurrent()
        {
            Instance.GetSession().Clear();
        }
        #endregion


        private static Configuration _configuration;

        public static Configuration Config {
            get { return _configuration; }
        }

        private static void SetConfig(Configuration value) {
            _configuration = value;
        }

		/// <summary>
		/// Configures NHibernate with the given settings and builds the session factory.
		/// </summary>
		public void InitSessionFactory(string dialect, string connectionDriver, string connectionString) {
			SetConfig(CreateNhibernateConfiguration(dialect, connectionDriver, connectionString));

			using (MemoryStream stream = new MemoryStream())
			{
                HbmSerializer.Default.Serialize(stream, Assembly.GetAssembly(typeof(Player)));
                stream.Position = 0;
				Config.AddInputStream(stream);
				SetSessionFactory(CreateSessionFactory(Config));
			}
		}

		#region InitSessionFactory via default application settings

		/// <summary>
		/// Initializes the NHibernate session factory using the values defined in the application settings.
		/// </summary>
		public void InitSessionFactory() {
			this.InitSessionFactory(ConfigurationManager.AppSettings["dialect"], ConfigurationManager.AppSettings["connection.driver_class"], ConfigurationManager.AppSettings["connection.connection_string"]);
		}

		#endregion

		/// <summary>
		/// Creates the nhibernate configuration.
		/// </summary>
		/// <param name="dialect">The dialect.</param>
		/// <param name="connectionDriver">The connection driver.</param>
		/// <param name="connectionString">The connection string.</param>
		/// <returns></returns>
		public Configuration CreateNhibernateConfiguration(string dialect, string connectionDriver, string connectionString) {
			// configure NHibernate
			Configuration configuration = new Configuration();

			configuration.SetProperty("connection.provider", "NHibernate.Connection.DriverConnectionProvider");
			configuration.SetProperty("dialect", dialect);
			configuration.SetProperty("connection.driver_class", connectionDriver);
			configuration.SetProperty("connection.connection_string", connectionString);
			configuration.SetProperty("cache.use_query_cache", "true");
			configuration.SetProperty("cache.use_second_level_cache", "false");
			configuration.SetProperty("adonet.batch_size", "20");
			configuration.SetProperty("max_fetch_depth", "4");

			return configuration;
		}

		/// <summary>
		/// Creates the session factory.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns></returns>
		public ISessionFactory CreateSessionFactory(Configuration configuration) {
			// Build NHibernate session factory
			ISessionFactory sessionFactory = configuration.BuildSessionFactory();

			return sessionFactory;
		}

		#region GetSession methods

		/// <summary>
		/// Returns the session of the current context, opening a new one if none exists yet.
		/// </summary>
		/// <returns></returns>
		public ISession GetSession() {
			ISession session = GetSessionFromContext();
			if ((SessionFactory == null) && IsInWebContext()) {
				lock (_sessionFactoryLock) {
					if (SessionFactory == null) {
						InitSessionFactory();
					}
				}
			}

			if (session == null && SessionFactory != null) {
				session = SessionFactory.OpenSession();
				SetSessionInContext(session);
			}

			return session;
		}

		#endregion

		#region CloseSession methods

		/// <summary>
		/// Terminates the session of the current context and removes it from the context.
		/// </summary>
		public void CloseSession() {
			ISession session = GetSessionFromContext();
			if (session != null) session.Terminate();
			SetSessionInContext(null);
		}
		#endregion

		#region Flush methods

		/// <summary>
		/// Flushes the session of the current context if it is open.
		/// </summary>
		public void Flush() {
			ISession session = GetSessionFromContext();
			if (session != null && session.IsOpen) {
				session.Flush();
			}
		}
		#endregion

		#region BeginTransaction methods

		/// <summary>
		/// Begins a transaction on the current session unless one is already held by the current context.
		/// </summary>
		public void BeginTransaction() {
			ITransaction transaction = GetTransactionFromContext();
			if (transaction == null) {
				transaction = GetSession().BeginTransaction();
				SetTransactionInContext(transaction);
			}
		}
		#endregion


		public static bool CanUseBatching()
		{
		    string property = Config.GetProperty("connection.driver_class");
		    if ((property == "NHibernate.Driver.SQLite20Driver") || (property == "WeldaTix.NHibernate.Driver.SQLite20RebexDriver") || (property == "NHibernate.Driver.MySqlDataDriver"))
		    {
		        return false;
		    }
		    return true;
		}
		public static bool CanSetTimeout()
		{
		    string property = Config.GetProperty("connection.driver_class");
		    if (property == "NHibernate.Driver.SQLite20Driver")
		    {
		        return false;
		    }
		    return true;
		}

		#region CommitTransaction methods

		/// <summary>
		/// Call CommitTransaction after BeginTransaction if successful (call RollBackTransaction)
		/// if an exception occurs. 
		/// </summary>
		public void CommitTransaction() {
			ITransaction transaction = GetTransactionFromContext();

			try {
				if (HasOpenTransaction()) {
					transaction.Commit();
					SetTransactionInContext(null);
				}
			}
			catch (HibernateException) {
				RollbackTransaction();
				throw;
			}
		}
		#endregion

		#region HasOpenTransaction methods

		/// <summary>
		/// Returns whether the current context holds a transaction that was neither committed nor rolled back.
		/// </summary>
		public bool HasOpenTransaction() {
			ITransaction transaction = GetTransactionFromContext();
			return transaction != null && !transaction.WasCommitted && !transaction.WasRolledBack;
		}
		#endregion

		#region RollbackTransaction methods

		/// <summary>
		/// Rolls back the transaction of the current context and closes the session.
		/// </summary>
		public void RollbackTransaction() {
			ITransaction transaction = GetTransactionFromContext();

			try {
				if (HasOpenTransaction()) {
					transaction.Rollback();
				}

				SetTransactionInContext(null);
			}
			finally {
				CloseSession();
			}
		}
		#endregion

		#region GetTransactionFromContext methods

		private ITransaction GetTransactionFromContext() {
			if (IsInWebContext()) {
				return (ITransaction) HttpContext.Current.Items[THREAD_TRANSACTION_KEY];
			}

			return (ITransaction) CallContext.GetData(THREAD_TRANSACTION_KEY);
		}

		#endregion

		#region SetTransactionInContext methods

		private void SetTransactionInContext(ITransaction transaction) {
			if (IsInWebContext()) {
				HttpContext.Current.Items[THREAD_TRANSACTION_KEY] = transaction;
			}
			else {
				CallContext.SetData(THREAD_TRANSACTION_KEY, transaction);
			}
		}
		#endregion

		#region GetSessionFromContext methods

		private ISession GetSessionFromContext() {
			if (IsInWebContext()) {
				return (ISession) HttpContext.Current.Items[THREAD_SESSION_KEY];
			}

			return (ISession) CallContext.GetData(THREAD_SESSION_KEY);
		}
		#endregion

		#region SetSessionInContext methods

		private void SetSessionInContext(ISession session) {
			if (IsInWebContext()) {
				HttpContext.Current.Items[THREAD_SESSION_KEY] = session;
			}
			else {
				CallContext.SetData(THREAD_SESSION_KEY, session);
			}
		}
		#endregion

		#region IsInWebContext methods

		private static bool IsInWebContext() {
			return HttpContext.Current != null;
		}		
		
		#endregion

		#region SessionFactory property

		private volatile ISessionFactory _sessionFactory;

		private static readonly object _sessionFactoryLock = new object();

		public ISessionFactory SessionFactory {
			get { return _sessionFactory; }
		}


		private void SetSessionFactory(ISessionFactory value) {
			_sessionFactory = value;
		}


		/// <summary>
		/// Closes the current session and disposes the session factory.
		/// </summary>
		public static void DisposeUnManagedResources() {
			Instance.CloseSession();

			if ((Instance.SessionFactory != null) && (!Instance.SessionFactory.IsClosed)) {
				Instance.SessionFactory.Close();
				Instance.SessionFactory.Dispose();
			}
		}
		#endregion

	}
}
