/*
 * Builds a DevExpress master report: the caller's arguments are copied into one ReportFilters
 * object, and processing strategies are queued on the progress interface. The geolocation,
 * peak-facts and content strategies are queued only when a selected component or a non-empty
 * country or media filter needs them. After those, a data loader and a report-processing strategy
 * are always queued. The returned MasterReport reads from the same BindingSource the loader fills.
 * Null is returned when the server list is empty or when the progress interface fails to start.
 * The private helpers load layouts from embedded resources and copy generated pages from one
 * report into another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Strategies;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Reporter.Core.Resources.Reports;
using BriveZo.Resources.Properties;
using DevExpress.XtraReports.UI;
using log4net;

namespace BriveZo.Reporter.Core
{
    /// <summary>
    /// The report factory.
    /// </summary>
    public static class ReportFactory
    {
        #region Static Fields

        /// <summary>
        /// Log facility.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ReportFactory));

        #endregion Static Fields

        #region Private Methods

        /// <summary>
        /// Shows an alert using the resource caption and text and returns false for an empty list;
        /// servers itself must not be null, since Count is read directly.
        /// </summary>
        private static bool HasServers(IList<Server> servers, IProgressInterface progressInterface)
        {
            if (servers.Count <= 0)
            {
                progressInterface.ShowAlert(global::BriveZo.Resources.Properties.Resources.NoServerDefinedCaption, global::BriveZo.Resources.Properties.Resources.NoServerDefinedReporting);
                return false;
            }

            return true;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Create new report.
        /// </summary>
        /// <param name="components">The components.</param>
        /// <param name="servers">The servers.</param>
        /// <param name="from">The from date.</param>
        /// <param name="to">The to date.</param>
        /// <returns>XtraReport object.</returns>
        public static XtraReport CreateReportComponents(IList<Component> components, IList<Server> servers, DateTime from, DateTime to, DateTime? fromCompared, DateTime? toCompared, Dictionary<Importance, HistoryPrecision[]> channelEventsImportances, LookupService lookupService, int maxSession, int minSession, long minBytes, IList<string> countries, IList<Media> content, IList<Player> player, HistoryPrecision precision, string logo, string sizing, int batchSize, int timeout, IProgressInterface progressInterface, int bounceValue, int sessionValue, int contactValue)
        {
            // Returning here happens before anything is enqueued, so an empty server list leaves
            // progressInterface.Strategies unchanged.
            if (!HasServers(servers, progressInterface))
            {
                return null;
            }
            Log.Info(EncodedStringTable.LookupString(-1810977838));
            // This single filter object is handed to every strategy queued below, so they all work
            // from the same settings.
            var reportFilters = new ReportFilters();
            reportFilters.Servers = servers;
            reportFilters.From = from;
            reportFilters.To = to;
            reportFilters.SessionMaxLength = maxSession;
            reportFilters.SessionMinLength = minSession;
            reportFilters.SessionMinBytes = minBytes;
            reportFilters.Countries = countries;
            reportFilters.Medias = content;
            reportFilters.Players = player;
            reportFilters.ChannelEventsImportances = channelEventsImportances;
            reportFilters.FromCompared = fromCompared;
            reportFilters.ToCompared = toCompared;
            reportFilters.TimeOut = timeout;
            // The profile type is taken from the first server's media program profile only;
            // profiles of the other servers are not consulted.
            reportFilters.ProfileType = servers.Count > 0 ? servers[0].MediaProgram.Profile.Type : ProfileType.None;
            reportFilters.Precision = precision;
            reportFilters.ContactValue = contactValue;
            reportFilters.SessionValue = sessionValue;
            reportFilters.BounceValue = bounceValue;
            // Geolocation is needed when country or city components are selected or when a
            // non-empty country filter is given; a null countries list counts as no filter.
            if (components.Contains(Component.Countries) || components.Contains(Component.Cities) || (countries != null && countries.Count > 0))
            {
                IProcessingStrategy geolocalizerStrategy = new GeolocalizerStrategy(reportFilters, lookupService, batchSize);
                progressInterface.Strategies.Enqueue(geolocalizerStrategy);
            }
            // Peak facts are built for the peak period, peak week, capacity and uptime components.
            if (components.Contains(Component.PeaksPeriod) || components.Contains(Component.PeaksWeek) || components.Contains(Component.Capacity) || components.Contains(Component.UpTime))
            {
                IProcessingStrategy pointOfViewStrategy = new PeakFactsBuilderStrategy(reportFilters);
                progressInterface.Strategies.Enqueue(pointOfViewStrategy);
            }
            // Content details are needed for any media list, top media, royalty or ATH component,
            // or when a non-empty content filter is given.
            if (components.Contains(Component.ListMediasBySessions) || components.Contains(Component.ListMediasByUsers) || components.Contains(Component.TopMediasByPlays) || components.Contains(Component.TopMediasBySessions) || components.Contains(Component.TopMediasByUsers) || components.Contains(Component.RoyaltyReport) || components.Contains(Component.ContentListByAth) || components.Contains(Component.TopMediasByAth) || components.Contains(Component.RoyaltyReportDetails) || (content != null && content.Count > 0))
            {
                IProcessingStrategy mediaDetailsStrategy = new ContentStrategy(reportFilters, batchSize);
                progressInterface.Strategies.Enqueue(mediaDetailsStrategy);
            }
            // This one BindingSource goes to ReportDataLoader, to report.DataSource and to
            // ReportProcessingStrategy2, so data the loader puts into it reaches the report
            // through it.
            var data = new BindingSource();
            // The loader is queued after the optional strategies above, and the report strategy is
            // queued after the loader.
            IProcessingStrategy presenterStrategy = new ReportDataLoader(data, components, reportFilters, string.Empty);
            progressInterface.Strategies.Enqueue(presenterStrategy);
            var report = new MasterReport();
            // The logo is applied only when the path is non-empty and the file exists; otherwise
            // the picture box keeps what the layout defines. The control is searched recursively
            // by name and cast to XRPictureBox.
            if (!string.IsNullOrEmpty(logo) && File.Exists(logo))
            {
                var picture = (XRPictureBox)report.FindControl(EncodedStringTable.LookupString(-1810977491), true);
                picture.Image = Image.FromFile(logo);
                // One sizing value is swapped for another before parsing; Enum.Parse ignores case
                // here and throws if the string names no ImageSizeMode.
                if (sizing == EncodedStringTable.LookupString(-1810977813))
                {
                    sizing = EncodedStringTable.LookupString(-1810977802);
                }
                picture.Sizing = (DevExpress.XtraPrinting.ImageSizeMode)Enum.Parse(typeof(DevExpress.XtraPrinting.ImageSizeMode), sizing, true);
            }
            report.DataSource = data;
            // Fixed A4 page with margins of 64 left, 42 right and 100 at top and bottom.
            report.PaperKind = System.Drawing.Printing.PaperKind.A4;
            report.Margins.Left = 64;
            report.Margins.Right = 42;
            report.Margins.Top = 100;
            report.Margins.Bottom = 100;
            IProcessingStrategy xrControlStrategy = new ReportProcessingStrategy2(report, components, data, reportFilters);
            progressInterface.Strategies.Enqueue(xrControlStrategy);
            // If Start returns false, the report built so far is dropped and null is returned,
            // just as when there are no servers.
            bool isStarted = progressInterface.Start();
            if (!isStarted)
            {
                return null;
            }

            return report;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Creates new component for each chart in master report.
        /// </summary>
        /// <param name="resourceName">Embbeded resource name.</param>
        /// <param name="data">Data source.</param>
        /// <returns>Report with chart.</returns>
        private static XRSubreport CreateSubreport(string resourceName, object data)
        {
            var childReport = new XtraReport();
            // The manifest resource name is the assembly name, then a separator string, then
            // resourceName; the loaded child report is wrapped in an XRSubreport so it can be
            // placed inside another report.
            childReport.LoadLayout(Assembly.GetExecutingAssembly().GetManifestResourceStream(Assembly.GetExecutingAssembly().GetName().Name + EncodedStringTable.LookupString(-1810977018) + resourceName));
            childReport.DataSource = data;
            var subReport = new XRSubreport();
            subReport.ReportSource = childReport;
            return subReport;
        }

        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>New report.</returns>
        private static XtraReport CreateReport(string name, BindingSource dataSource)
        {
            var report = new XtraReport();
            // The layout stream comes from the GetResourceStream helper rather than from the
            // manifest resource lookup used in CreateSubreport.
            report.LoadLayout(Assembly.GetExecutingAssembly().GetResourceStream(name));
            report.DataSource = dataSource;
            return report;
        }

        /// <summary>
        /// Adds a page from another report to the master report.
        /// </summary>
        /// <param name="report">The master report.</param>
        /// <param name="reportToAdd">The report whose pages are added.</param>
        private static void AddReport(XtraReport report, XtraReport reportToAdd)
        {
            // The document must be generated first so that Pages is filled; the pages are then
            // appended, in order, to the end of the master report's pages.
            reportToAdd.CreateDocument(false);
            foreach (DevExpress.XtraPrinting.Page page in reportToAdd.Pages)
            {
                report.Pages.Add(page);
            }
        }

        /// <summary>
        /// Adds the report.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="data">The data.</param>
        /// <param name="resourceName">Name of the resource.</param>
        private static void AddReport(XtraReport report, BindingSource data, string resourceName)
        {
            // Does the same as CreateReport followed by the page-copying overload, with the layout
            // loading and page copying repeated inline.
            var toAdd = new XtraReport();
            toAdd.LoadLayout(Assembly.GetExecutingAssembly().GetResourceStream(resourceName));
            toAdd.DataSource = data;

            toAdd.CreateDocument(false);
            foreach (DevExpress.XtraPrinting.Page page in toAdd.Pages)
            {
                report.Pages.Add(page);
            }
        }
        #endregion Private Methods
    }
}
