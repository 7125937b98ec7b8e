/*
 * Closes every server session that has run longer than its server's MaxTime minutes, reporting
 * progress to an optional BackgroundWorker and stopping early on cancellation. Closing goes
 * through ServerEventManager, whose pending work is flushed once after the loop, whether or not it
 * was cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Core.Win;
using NHibernate;

namespace BriveZo.Business.Strategies
{
    public class CloseSessionsStrategy : IProcessingStrategy
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CloseSessionsStrategy"/> class.
        /// </summary>
        public CloseSessionsStrategy()
        {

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
            // parameters[0] must be an IList<ServerSession>; each session's Begin must have a
            // value whenever its server's MaxTime is non-zero.
            IList<ServerSession> ssessions = (IList<ServerSession>)parameters[0];
            int progress = 0;
            bool cancelMe = false;

            foreach (ServerSession ss0 in ssessions)
            {
                // A MaxTime of 0 means no limit. For example, with MaxTime 60, a session that
                // began 90 minutes ago started before now minus 60 minutes, so it is closed.
                if (ss0.Server.MaxTime != 0)
                {
                    if (ss0.Begin.Value < DateTime.Now.AddMinutes(-ss0.Server.MaxTime))
                    {
                        ServerEventManager.CloseSession(ss0);
                    }
                }
                progress++;
                if (worker != null)
                {
                    // Progress is the share processed, so 3 of 4 gives 75, with the remaining
                    // count as user state; cancellation is checked only after the current session
                    // is handled.
                    int percent = Convert.ToInt32((decimal)progress / (decimal)ssessions.Count * 100);
                    worker.ReportProgress(percent, ssessions.Count - progress);

                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        cancelMe = true;
                    }
                }

                if (cancelMe)
                {
                    break;
                }
            }

            // flush
            ServerEventManager.Flush();
        }

        /// <summary>
        /// Gets the introduction.
        /// </summary>
        /// <value>The introduction.</value>
        public string Introduction
        {
            get { return BriveZo.Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
        }
        #endregion
    }
}
