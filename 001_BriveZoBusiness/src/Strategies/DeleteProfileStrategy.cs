using System.ComponentModel;
using System.Threading;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using BriveZo.Resources.Properties;
using NHibernate;

namespace BriveZo.Business.Strategies
{
    public class DeleteProfileStrategy : IProcessingStrategy
    {
        #region Fields

        private Profile profile;
        private ISession session;
        private string logDirectory;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteProfileStrategy"/> class.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <param name="session">The session.</param>
        /// <param name="logDirectory">The log directory.</param>
        public DeleteProfileStrategy(Profile profile, ISession session, string logDirectory)
        {
            this.profile = profile;
            this.session = session;
            this.logDirectory = logDirectory;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteProfileStrategy"/> class.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <param name="logDirectory">The log directory.</param>
        public DeleteProfileStrategy(Profile profile, string logDirectory)
        {
            this.profile = profile;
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
                string profileName = this.profile.Company;
                while (profile.MediaPrograms.Count > 0)
                {
                    DeleteMediaProgramStrategy.Delete(profile.MediaPrograms[0], session, worker, logDirectory);
                    i++;
                }
                DomainObject<Profile>.Delete(profile, session);

                if (transactionLocalOwner)
                {
                    this.session.Transaction.Commit();
                }
                else
                {
                    this.session.Flush();
                }

                worker.ReportProgress(100, string.Format("Deleted profile {0}", profileName));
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
    }
}
