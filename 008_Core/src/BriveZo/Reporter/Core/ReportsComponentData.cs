/*
 * Property bag holding one HistoricalDataList per report section, plus the connection counts, date
 * range, seven per-day peak lists with their labels, and a maximum bandwidth. No member computes
 * or validates anything; everything keeps its default until set. The two Image properties are
 * excluded from XML serialization, and the remaining properties are serialized by name.
 */
using System.Drawing;
using System.Xml.Serialization;
using BriveZo.Business.Domain.Reporting;
using System;

namespace BriveZo.Reporter.Core
{
    /// <summary>
    /// All list and string properties start as null, the counts and MaxBandwidth start at zero, and
    /// From and To start at DateTime.MinValue.
    /// </summary>
    public class ReportsComponentData
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves every member at
        /// its default.
        /// </summary>
        public ReportsComponentData()
        {
        }

        public HistoricalDataList AudienceViewData { get; set; }

        public HistoricalDataList SessionsByStream { get; set; }

        public HistoricalDataList SessionsByChannel { get; set; }

        public HistoricalDataList BouncesByStream { get; set; }

        public HistoricalDataList BouncesByChannel { get; set; }

        /// <summary>
        /// PeakViewData covers the whole range, while Day1PeakViewData through Day7PeakViewData
        /// below hold one list per day.
        /// </summary>
        public HistoricalDataList PeakViewData { get; set; }

        public HistoricalDataList TopReferrersByUrl { get; set; }

        public HistoricalDataList TopReferrersByDomain { get; set; }

        public HistoricalDataList CumeData { get; set; }

        public HistoricalDataList CumeDataByStream { get; set; }

        public HistoricalDataList CumeDataByChannel { get; set; }

        public HistoricalDataList CumulativeSessionsDurationData { get; set; }

        public HistoricalDataList ConnectionsDetails { get; set; }

        public HistoricalDataList DeconnectionsDetails { get; set; }

        public HistoricalDataList AverageQuarterHourData { get; set; }

        public HistoricalDataList AverageQuarterHourDataDay { get; set; }

        public HistoricalDataList AverageQuarterHourDataDayEvening { get; set; }

        public HistoricalDataList AverageActiveSessionsData { get; set; }

        public HistoricalDataList AverageTimeConnected { get; set; }

        public HistoricalDataList TotalTimeConnected { get; set; }

        public HistoricalDataList CountriesData { get; set; }

        /// <summary>
        /// Marked XmlIgnore, so the world map image is not written or read during XML serialization
        /// and must be regenerated after deserialization.
        /// </summary>
        [XmlIgnore]
        public Image WorldMap { get; set; }

        public HistoricalDataList CitiesData { get; set; }

        /// <summary>
        /// Also marked XmlIgnore, so the country map image, like WorldMap, is not carried through
        /// XML serialization.
        /// </summary>
        [XmlIgnore]
        public Image CountryMap { get; set; }

        /// <summary>
        /// Deconnections and Connections are plain long totals, kept alongside the per-item
        /// ConnectionsDetails and DeconnectionsDetails lists.
        /// </summary>
        public long Deconnections { get; set; }

        public long Connections { get; set; }

        public HistoricalDataList BandwidthData { get; set; }

        public HistoricalDataList UpTimeData { get; set; }

        public HistoricalDataList AudienceData { get; set; }

        public HistoricalDataList PlayersData { get; set; }

        public HistoricalDataList Top168 { get; set; }

        public HistoricalDataList PlayersPlatformData { get; set; }

        /// <summary>
        /// Each DayN peak list pairs with the DayNLabel property of the same number; only the
        /// number links them.
        /// </summary>
        public HistoricalDataList Day1PeakViewData { get; set; }

        public HistoricalDataList Day2PeakViewData { get; set; }

        public HistoricalDataList Day3PeakViewData { get; set; }

        public HistoricalDataList Day4PeakViewData { get; set; }

        public HistoricalDataList Day5PeakViewData { get; set; }

        public HistoricalDataList Day6PeakViewData { get; set; }

        public HistoricalDataList Day7PeakViewData { get; set; }

        public string Day1Label { get; set; }

        public string Day2Label { get; set; }

        public string Day3Label { get; set; }

        public string Day4Label { get; set; }

        public string Day5Label { get; set; }

        public string Day6Label { get; set; }

        public string Day7Label { get; set; }

        public HistoricalDataList TopMediasByPlays { get; set; }

        public HistoricalDataList TopMediasByUsers { get; set; }

        public HistoricalDataList ListMediasByPlays { get; set; }

        public HistoricalDataList ListMediasByUsers { get; set; }

        public HistoricalDataList ListMediasBySessions { get; set; }

        /// <summary>
        /// The Summary lists sit beside their detailed counterparts, for example ListMediasByPlays
        /// with ListMediasByPlaysSummary.
        /// </summary>
        public HistoricalDataList ListMediasByPlaysSummary { get; set; }

        public HistoricalDataList ListMediasByUsersSummary { get; set; }

        public HistoricalDataList ListMediasBySessionsSummary { get; set; }

        public HistoricalDataList TopMediasByUsersSummary { get; set; }

        public HistoricalDataList TopMediasBySessions { get; set; }

        public HistoricalDataList TopMediasBySessionsSummary { get; set; }

        public HistoricalDataList Aqh { get; set; }

        public HistoricalDataList RoyaltyReport { get; set; }

        public HistoricalDataList RoyaltyReportDetails { get; set; }

        public HistoricalDataList AthSummary { get; set; }

        public HistoricalDataList ListMediasByAth { get; set; }

        public HistoricalDataList TopMediasByAth { get; set; }

        /// <summary>
        /// From and To hold the reported date range and are not checked against each other.
        /// </summary>
        public DateTime From { get; set; }

        public DateTime To { get; set; }

        /// <summary>
        /// MaxBandwidth is a double and stays 0 until set.
        /// </summary>
        public double MaxBandwidth { get; set; }
    }
}
