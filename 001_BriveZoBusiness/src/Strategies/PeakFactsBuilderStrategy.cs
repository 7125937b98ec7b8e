using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using BriveZo.Core.Win;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Resources.Properties;
using NHibernate;

namespace BriveZo.Business.Strategies {
	/// <summary>Manipulates data in the database</summary>
    public class PeakFactsBuilderStrategy : IProcessingStrategy, IProgressNotifier, ITextualMessageNotifier {
        /// <summary>Filters used for building peaks</summary>
        private ReportFilters filters;
        /// <summary>Background worker used for notifying progress</summary>
        private BackgroundWorker worker;
        /// <summary>Process key - used for determining analysis progress</summary>
        private string ProcessKey;

        public PeakFactsBuilderStrategy(ReportFilters filters) {
            Filters = filters;
        }

        /// <summary>Holds command line output</summary>
        public static log4net.ILog log = log4net.LogManager.GetLogger(typeof(PeakFactsBuilderStrategy));
        /// <summary>Filters used for building peaks</summary>
        private ReportFilters Filters { get { return filters; } set { filters = value; } }
        /// <summary>Background worker used for notifying progress</summary>
        private BackgroundWorker Worker { get { return worker; } set { worker = value; } }

        /// <summary>Builds peaks in database</summary>
        /// <param name="parameters">list of parameters for initialization</param>
        /// <param name="worker">Worker that is running the background thread this method</param>
        /// <param name="e">doWorkEventArgs object that contains the argumetns passed to this method</param>
        public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e) {
            Worker = worker;
            foreach (Domain.Server server in Filters.Servers) {
                ProcessKey = Resources.Properties.Resources.PeakFactsServerKeyPrefix + server.Id.ToString();
                //Report progress
                if (null != worker)
                    worker.ReportProgress(0, new ProgressWithCode(ProcessKey, string.Format(Resources.Properties.Resources.StatusVerifyingPeak, server.Name), 0));
                log.InfoFormat(Resources.Properties.Resources.StatusVerifyingPeak, server.Name);

                //Get all the monitors that must be updated (or, which is the same, that have no peak defined)
                //Because user may have interrupted this method when reporting the amount of monitors, and they don't get updated (peak added),
                //Or, perhaps user just may have imported data, but the process hasn't been executed yet
                ISession session = NHibernateSessionManager.Instance.GetSession();
                IList<StreamMonitor> monitors = StreamMonitor.GetByPeriodAndStream(Filters.From, Filters.To,
                                                                                   server, session);
                bool hasToBeUpdated = StreamMonitor.MustUpdate(monitors, Filters.From, Filters.To);
                //Report progress - (percentage will be reported by the 'IProgressNotifier' methods)
                if (null != worker)
                    worker.ReportProgress(0, new ProgressWithCode(ProcessKey, hasToBeUpdated ? string.Format("Need to analyze sessions for '{0}'", server.Name) : string.Format(Resources.Properties.Resources.StatusCreatingPeak, server.Name), 100));
                log.Info(hasToBeUpdated ? string.Format("Need to analyze sessions for '{0}'", server.Name) : string.Format(Resources.Properties.Resources.StatusCreatingPeak, server.Name));
                if (hasToBeUpdated) {
                    if (NHibernateSessionManager.CanUseBatching())
                        session.SetBatchSize(250);
                    StreamMonitor.GenerateWithStreamSessions(Filters.From, Filters.To, server, monitors, this, session);
                }
			}
			//<wait a second>
			Thread.Sleep(1000);
		}

		/// <summary>Introduction for peak builder</summary>
		public string Introduction { 
			get { return Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
		}

        /// <summary>Interface method for notifying current progress to UI</summary>
        /// <param name="value">percentage</param>
        public void DisplayProgress(int value) {
            if(null!=Worker)
                Worker.ReportProgress(0, new ProgressWithCode(ProcessKey, null, value));
        }

        /// <summary>Interface method for notifying a message to UI</summary>
        /// <param name="message">message</param>
        public void DisplayMessage(string message) {
            if (null != Worker)
                Worker.ReportProgress(0, new ProgressWithCode(ProcessKey, message, -1));
        }
    }
}
