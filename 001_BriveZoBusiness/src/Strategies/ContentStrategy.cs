/*
 * Recomputes session counts, unique users and aggregate tuning hours for the media plays in the
 * filtered programs, date range and medias. Sessions are counted on the filtered servers between
 * each play's Timestamp and End. Only plays flagged Dirty are recomputed and saved. Writes are
 * flushed in batches, with progress reported under the code "MEDIA" and cancellation checked at
 * each flush.
 */
using System;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using BriveZo.Resources.Properties;
using log4net;
using NHibernate;
using System.Collections.Generic;

namespace BriveZo.Business.Strategies
{
    using Resources = BriveZo.Resources.Properties.Resources;

    public class ContentStrategy : IProcessingStrategy
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentStrategy"/> class.
        /// </summary>
        /// <param name="filters">The filters.</param>
        public ContentStrategy(ReportFilters filters, int batchSize)
        {
            Filters = filters;
            // The batch is a tenth of batchSize by integer division, so 250 gives 25. batchSize
            // must be at least 10, because a batch of 0 makes the modulo in the flush check divide
            // by zero.
            SessionBatchSize = batchSize / 10;
        }

        #region Fields

        private ReportFilters filters;
        private int sessionBatchSize;

        #region Log
        public static ILog log = LogManager.GetLogger(typeof(GeolocalizerStrategy));
        #endregion

        #endregion

        #region Properties

        private ReportFilters Filters
        {
            get { return filters; }
            set { filters = value; }
        }

        private int SessionBatchSize
        {
            get { return sessionBatchSize; }
            set { sessionBatchSize = value; }
        }

        #endregion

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
            if (worker != null)
            {
                worker.ReportProgress(0, new ProgressWithCode("MEDIA", "Loading media data", 0));
            }
            bool cancelMe = false;
            #region All medias

            #region Medias

            IList<MediaPlay> mediaPlays = MediaPlay.GetByRange(Filters.Programs, Filters.From, Filters.To, this.Filters.Medias);

            int contentProgress = 0;

            if (worker != null)
            {
                string description = mediaPlays.Count > 0 ? string.Format("Computing {0} medias with content...", mediaPlays.Count) : "No content";
                // With no plays, progress is reported as complete at once and the loop below never
                // runs.
                int percent = mediaPlays.Count > 0 ? 0 : 100;
                worker.ReportProgress(0, new ProgressWithCode("MEDIA", description, percent));
            }

            // Each pass adds one per play, so the loop ends when the counter reaches the list's
            // count or when a cancellation is seen at a flush.
            while (!cancelMe && contentProgress < mediaPlays.Count)
            {
                MediaPlay.SortAndFinalize(mediaPlays);
                foreach (MediaPlay mp2 in mediaPlays)
                {
                    if (mp2.Dirty)
                    {
                        // Index 0 holds the session count and index 1 the unique-user count for
                        // this play's window. Tuning hours are sessions times Duration over 3600,
                        // so 12 sessions with Duration 1800 give 6.
                        int[] sessionsAndUsers = ServerSession.CountInRangeAndCountUnique(Filters.Servers, mp2.Timestamp, mp2.End);
                        mp2.Sessions = sessionsAndUsers[0];
                        mp2.Users = sessionsAndUsers[1];
                        mp2.AggregateTuningHours = (decimal)(mp2.Sessions * mp2.Duration) / 3600;
                        mp2.Dirty = false;

                        MediaPlay.Update(mp2);
                    }
                    contentProgress++;
                    // Flushes every SessionBatchSize plays and after the last one; with a batch of
                    // 25 over 60 plays, flushes happen at 25, 50 and 60, and 50 of 60 reports 83
                    // percent. Cancellation is checked only here, and only when both worker and e
                    // are given.
                    if (contentProgress % this.SessionBatchSize == 0 || contentProgress == mediaPlays.Count)
                    {
                        MediaPlay.Flush();

                        int percent = Convert.ToInt32(Convert.ToDecimal(contentProgress) / mediaPlays.Count * 100);
                        if (worker != null && e != null)
                        {
                            worker.ReportProgress(percent, new ProgressWithCode("MEDIA", string.Format("Computing {0} medias with content...", mediaPlays.Count - contentProgress), percent));

                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                cancelMe = true;
                                break;
                            }
                        }
                    }
                }
            }
            #endregion
            if (worker != null && mediaPlays.Count > 0)
            {
                worker.ReportProgress(100, new ProgressWithCode("MEDIA", string.Format("Refreshed {0} medias with content", mediaPlays.Count), 100));
            }
            System.Threading.Thread.Sleep(1000);
            #endregion
        }

        /// <summary>
        /// Gets the introduction.
        /// </summary>
        /// <value>The introduction.</value>
        public string Introduction
        {
            get { return Resources.LabelPleaseClickOnStartButtonToBegin; }
        }
        #endregion
    }
}
