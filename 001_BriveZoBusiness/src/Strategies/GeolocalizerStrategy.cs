/*
 * Finds the IP addresses that still have no location under the given filters and resolves them in
 * batches through the lookup service. The loop fetches up to BatchSize unresolved addresses, looks
 * each one up and writes the whole batch back through ServerEventManager. It then lowers the
 * remaining count and reports progress. The loop ends when the count reaches zero or the worker
 * asks to cancel. Progress goes to the BackgroundWorker when one is given and is always logged.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data.SqlClient;
using BriveZo.Core.Win;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Business.Domain.Summaries;
using NHibernate;
using NHibernate.Connection;
using NHibernate.Cfg;
using BriveZo.Resources.Properties;

namespace BriveZo.Business.Strategies {
	/// <summary>Strategy for geolocalizing IP addresses</summary>
    public class GeolocalizerStrategy: IProcessingStrategy {
        private LookupService lookupService;
        private ReportFilters filters;
        private int batchSize;

		/// <summary>Constructor</summary>
		public GeolocalizerStrategy(ReportFilters filters, LookupService lookupService, int batchSize) {
			// The lookup service is checked because every address in every batch is resolved
			// through it. The filters and batch size are stored without checks.
			Validator.ArgumentNotNull(lookupService, "GeolocalizerService has to be passed");
            LookupService = lookupService;
            Filters = filters;
            BatchSize = batchSize;
		}

		/// <summary>Holds command line output</summary>
		public static log4net.ILog log = log4net.LogManager.GetLogger(typeof(GeolocalizerStrategy));
        /// <summary>Geolocalization service (MaxMind's)</summary>
        private LookupService LookupService { get { return lookupService; } set { lookupService = value; } }
        /// <summary>Filters used to determine over what traffic to search</summary>
        private ReportFilters Filters { get { return filters; } set { filters = value; } }
        /// <summary>Amount of IP addresses to query simultaneously</summary>
        private int BatchSize { get { return batchSize; } set { batchSize = value; } }

        /// <summary>Geolocalizes IP addresses in a defined period based on its ip address range</summary>
        /// <param name="parameters">list of parameters for initialization</param>
        /// <param name="worker">Worker that is running the background thread this method</param>
        /// <param name="e">doWorkEventArgs object that contains the argumetns passed to this method</param>
        public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e) {
			if (null != worker)
                worker.ReportProgress(0, new ProgressWithCode("statusLabel", "Starting", 0));
            log.Info("Starting");
            bool cancel = false;
            // The count is taken once, before any batch runs. It sets both the starting value of
            // totalLeft and the denominator of every progress percentage.
            int totalToBeGeolocalized = ServerEventManager.GetNotGeolocalizedIpAddressesCount(Filters);
            int totalLeft = totalToBeGeolocalized;

			if (null != worker)
                worker.ReportProgress(0, new ProgressWithCode("statusLabel", totalToBeGeolocalized > 0 ? string.Format("{0} IP addresses to be geolocalized", totalToBeGeolocalized) : "All IP addresses geolocalized", 100));
            log.Info(totalToBeGeolocalized > 0 ? string.Format("{0} IP addresses to be geolocalized", totalToBeGeolocalized) : "All IP addresses geolocalized");

			// This only runs when the count is above zero, so the division in the progress step
			// never divides by zero.
			while (totalLeft > 0 && !cancel) {
				//Geolocalize
                IList<long> notGeolocalized = ServerEventManager.GetNotGeolocalizedIpAddresses(Filters, BatchSize);
                Dictionary<long, GeoLocation> locations = new Dictionary<long, GeoLocation>();
                foreach (long ipAddress in notGeolocalized)
                {
                    GeoLocation geolocation = LookupService.getLocation(ipAddress);
                    // When the lookup finds nothing, a placeholder location is built with an empty
                    // city and country code "UN". This way every fetched address still gets an
                    // entry in the batch that is written back.
                    if (null == geolocation)
                    {
                        GeoLocation unknown = new GeoLocation();
                        unknown.city = string.Empty;
                        unknown.countryCode = "UN";
                        geolocation = unknown;
                    }
                    // Dictionary.Add throws ArgumentException if the same address appears twice in
                    // one batch.
                    locations.Add(ipAddress, geolocation);
                }
                ServerEventManager.GeolocalizeIpAddresses(locations);

				//Update counters
                totalLeft = totalLeft - notGeolocalized.Count;
				// The difference is converted to decimal first so the division is not integer
				// division, which would give 0 until the end. Example: 1000 total and 750 left
				// gives 250 / 1000 * 100 = 25.
				int progress = Convert.ToInt32((Convert.ToDecimal(totalToBeGeolocalized - totalLeft))/totalToBeGeolocalized * 100);

				//NotifyProgress
				if (null != worker && null != e) {
                    worker.ReportProgress(progress, new ProgressWithCode("progressLabel", string.Format("Remaining {0} IP addresses to geolocalize", totalLeft), progress));
					//Cancel asyncronously .net process if user clicked on cancel button
					if (worker.CancellationPending) {
						// Cancellation is only checked after a batch has been written back, so the
						// batch in progress is saved first. Setting e.Cancel marks the
						// BackgroundWorker run as cancelled. The check is skipped when either
						// worker or e is null.
						e.Cancel = true;
                        cancel = true;
					}
				}
			}

            // The final 100% message is sent only when there was work to do. The log line below is
            // written in every case.
            if (totalToBeGeolocalized > 0 && null != worker)
                worker.ReportProgress(100, new ProgressWithCode("progressLabel", string.Format("{0} IP addresses geolocalized", totalToBeGeolocalized), 100));
            log.Info(string.Format("{0} IP addresses geolocalized", totalToBeGeolocalized));

			//<wait a second>
			Thread.Sleep(1000);
		}

		/// <summary>Introduction for geolocalizer</summary>
		public string Introduction { 
			get { return Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
		}
	}
}
