using System.ComponentModel;
using System.Threading;
using BriveZo.Core.Win;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Resources.Properties;
using NHibernate;

namespace BriveZo.Business.Strategies {
	/// <summary>Manipulates data in the database</summary>
    public class PeakUpdaterStrategy : IProcessingStrategy {
        /// <summary>Filters used for updating peaks</summary>
        private ReportFilters filters;
        public PeakUpdaterStrategy(ReportFilters filters) {
            Filters = filters;
        }

        /// <summary>Filters used for updating peaks</summary>
        private ReportFilters Filters { get { return filters; } set { filters = value; } }

        /// <summary>Update peaks: for each server, gets data, loads peaks, updates peaks, and saves updates peaks</summary>
        /// <param name="parameters">list of parameters for initialization</param>
        /// <param name="worker">Worker that is running the background thread this method</param>
        /// <param name="e">doWorkEventArgs object that contains the argumetns passed to this method</param>
        public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e) {
            foreach (Server server in Filters.Servers) {
                string processKey = Resources.Properties.Resources.PeakFactsServerKeyPrefix + server.Id.ToString();
                //Report progress
                if (null != worker)
                    worker.ReportProgress(0, new ProgressWithCode(processKey, string.Format(Resources.Properties.Resources.StatusCheckingUpdates, server.Name), 0));

                int totalToBeUpdated = ServerEventManager.GetSessionsWithPeakToUpdateCount(server, Filters.From, Filters.To);

				if (null != worker)
                    worker.ReportProgress(0, new ProgressWithCode(processKey, totalToBeUpdated > 0 ? string.Format(Resources.Properties.Resources.StatusPeakToBeUpdated, totalToBeUpdated, server.Name) : string.Format(Resources.Properties.Resources.StatusPeakUpToDate, server.Name), 100));
				//Only this server monitors to be updated
                if (totalToBeUpdated > 0) {
                    ISession session = NHibernateSessionManager.Instance.GetSession();
                    if (NHibernateSessionManager.CanUseBatching())
                        session.SetBatchSize(100);
                    ServerEventManager.UpdatePeakSessions(Filters.From, Filters.To, server, session, worker, processKey, 1000, totalToBeUpdated);
				}
			}
			//<wait a second - for UI to notify user>
			Thread.Sleep(1000);
		}

		/// <summary>Introduction for peak updater</summary>
		public string Introduction { 
			get { return Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
		}
	}
}
