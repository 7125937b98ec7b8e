using System.ComponentModel;
using System.IO;
using System.Threading;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using NHibernate;

namespace BriveZo.Collector.Strategies
{
    public class DeleteServerStrategy : IProcessingStrategy
    {
        #region Fields

        private Server server;
        private ISession session;
        private string logDirectory;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteServerStrategy"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="logDirectory">The log directory.</param>
        public DeleteServerStrategy(Server server, string logDirectory)
        {
            this.server = server;
            this.session = NHibernateSessionManager.Instance.GetSession();
            this.logDirectory = logDirectory;
        }
        #endregion

        #region IProcessingStrategy Members

        /// <summary>
        /// Deletes the server in a transaction of its own.
        /// </summary>
        public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
        {
            ITransaction transaction = this.session.BeginTransaction();
            try
            {
                string serverName = this.server.Name;
                Delete(this.server, worker, 0, this.session, this.logDirectory);
                transaction.Commit();

                worker.ReportProgress(100, string.Format("Deleted server {0}", serverName));
                Thread.Sleep(1000);
            }
            catch
            {
                if (transaction.IsActive)
                {
                    transaction.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// Gets the introduction.
        /// </summary>
        public string Introduction
        {
            get { return string.Empty; }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes a server with its sessions, events, facts, monitoring, log records and downloaded logs,
        /// and takes it out of its media program.
        /// </summary>
        static internal void Delete(Server server, BackgroundWorker worker, int percent, ISession session, string logDirectory)
        {
            worker.ReportProgress(percent, string.Format("Deleting server {0}", server.Name));

            ServerSession.DeleteByServer(server, session);
            ServerEvent.DeleteByServer(server, session);
            StreamMonitor.DeleteByServer(server, session);
            Log.DeleteByServer(server, session);
            session.CreateQuery("delete SessionFact f where f.Stream = :server")
                .SetEntity("server", server)
                .ExecuteUpdate();

            if (server.MediaProgram != null)
            {
                string ftpDirectory = server.FtpHost != null && server.FtpFilename != null ? server.GetFtpLogFilesDirectory(logDirectory) : null;
                if (Directory.Exists(ftpDirectory))
                {
                    Directory.Delete(ftpDirectory, true);
                }

                server.MediaProgram.RemoveServer(server);
            }

            DomainObject<Server>.Delete(server, session);
        }
        #endregion
    }
}
