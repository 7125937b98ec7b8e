/*
 * Deletes a media program with its servers, inside an NHibernate transaction. This is done either
 * by the instance's Start or by the static Delete, which DeleteProfileStrategy calls with its
 * shared session and which also deletes the program's events. Each path begins a transaction only
 * if none is active, and commits or rolls back only a transaction it began. Otherwise it just
 * flushes and leaves the outcome to the caller; any failure is rethrown.
 */
using System;
using System.ComponentModel;
using System.Threading;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Collector.Strategies;
using BriveZo.Core.Win;
using BriveZo.Resources.Properties;
using NHibernate;

namespace BriveZo.Business.Strategies
{
    public class DeleteMediaProgramStrategy : IProcessingStrategy
    {
        #region Fields

        private MediaProgram program;
        /// <summary>
        /// Either passed in, or taken from NHibernateSessionManager by the second constructor.
        /// </summary>
        private ISession session;
        private string logDirectory;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMediaProgramStrategy"/> class.
        /// </summary>
        /// <param name="program">The program.</param>
        /// <param name="session">The session.</param>
        /// <param name="logDirectory">The log directory.</param>
        public DeleteMediaProgramStrategy(MediaProgram program, ISession session, string logDirectory)
        {
            this.program = program;
            this.session = session;
            this.logDirectory = logDirectory;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMediaProgramStrategy"/> class.
        /// </summary>
        /// <param name="program">The program.</param>
        /// <param name="logDirectory">The log directory.</param>
        public DeleteMediaProgramStrategy(MediaProgram program, string logDirectory)
        {
            this.program = program;
            this.session = NHibernateSessionManager.Instance.GetSession();
            this.logDirectory = logDirectory;
        }
        #endregion

        #region IProcessingStrategy Members

        /// <summary>
        /// Starts the specified parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="worker">The worker.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
        {
            bool transactionLocalOwner = false;
            try
            {
                if (this.session.Transaction == null || !this.session.Transaction.IsActive)
                {
                    this.session.BeginTransaction();
                    transactionLocalOwner = true;
                }


                int i = 0;
                // Always deletes the first server. Nothing else here shrinks program.Servers, so
                // the loop relies on DeleteServerStrategy.Delete taking the server out, and the
                // percent is computed against the shrinking count.
                while (this.program.Servers.Count > 0)
                {
                    int percent = Convert.ToInt32((decimal)i / this.program.Servers.Count * 100);
                    DeleteServerStrategy.Delete(this.program.Servers[0], worker, percent, this.session, this.logDirectory);
                    i++;
                }

                // The program is detached from its profile before its own delete.
                this.program.Profile.RemoveMediaProgram(this.program);
                DomainObject<MediaProgram>.Delete(this.program, this.session);

                if (transactionLocalOwner)
                {
                    this.session.Transaction.Commit();
                }
                else
                {
                    this.session.Flush();
                }

                // worker is used unconditionally, so Start needs a non-null worker.
                worker.ReportProgress(100, string.Format("Deleted media program {0}", this.program.Name));
                Thread.Sleep(1000);
            }
            catch
            {
                if (transactionLocalOwner && this.session != null && this.session.Transaction != null && this.session.Transaction.IsActive)
                {
                    this.session.Transaction.Rollback();
                }

                throw;
            }  
        }

        /// <summary>
        /// Gets the introduction.
        /// </summary>
        /// <value>The introduction.</value>
        public string Introduction
        {
            get { return string.Empty; }
        }
        #endregion

        #region Other methods
        #region Delete
        /// <summary>
        /// Deletes the specified program.
        /// </summary>
        /// <param name="program">The program.</param>
        static internal void Delete(MediaProgram program, ISession session, BackgroundWorker worker, string logDirectory)
        {
            // Unlike Start, this path removes each server from the program itself and also deletes
            // every program event; worker must be non-null.
            bool transactionLocalOwner = false;
            try
            {
                if (session.Transaction == null || !session.Transaction.IsActive)
                {
                    session.BeginTransaction();
                    transactionLocalOwner = true;
                }

                // deletion of servers and programEvents
                int x = 0;
                // y is fixed before the loop, so 4 servers report 0, 25, 50 and 75. With no
                // servers the body never runs, so there is no division by zero.
                int y = program.Servers.Count;
                while (program.Servers.Count > 0)
                {
                     int percent = x * 100 / y;
                     worker.ReportProgress(percent, "Deleting servers and events");
                    Server s = program.Servers[0];
                    DeleteServerStrategy.Delete(s, worker, percent, session, logDirectory);
                    program.RemoveServer(s);
                    x++;
                }
                x = 0;
                y = program.Events.Count;
                while (program.Events.Count > 0)
                {
                    int percent = x * 100 / y;
                    worker.ReportProgress(percent, "Deleting servers and events");
                    // The first event is taken out of the program's collection before its own
                    // delete, repeating until the collection is empty.
                    ProgramEvent pe = program.Events[0];
                    program.RemoveProgramEvent(program.Events[0]);
                    DomainObject<ProgramEvent>.Delete(pe, session);
                    x++;
                }
                program.Profile.RemoveMediaProgram(program);

                DomainObject<MediaProgram>.Delete(program, session);
                if (transactionLocalOwner)
                {
                    session.Transaction.Commit();
                }
                else
                {
                    session.Flush();
                }

                worker.ReportProgress(100, "Deleted media program");
            }
            catch
            {
                if (transactionLocalOwner && session != null && session.Transaction != null && session.Transaction.IsActive)
                {
                    session.Transaction.Rollback();
                }

                throw;
            }  
        }
        #endregion
        #endregion
    }
}
