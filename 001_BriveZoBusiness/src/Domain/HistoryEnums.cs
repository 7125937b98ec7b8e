using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>The type of values hold by a history data for column X and Y</summary>
    public enum HistoryEnums {

        [Description("Contacts")]
        Contacts = 0,

        [Description("Sessions")]
        Sessions = 1,

        [Description("Peaks")]
        Peaks = 2,

        [Description("Bytes transfered")]
        BytesTransfered = 3,

        [Description("Average duration")]
        Duration = 4,

        [Description("Agents")]
        Agents = 5,

        [Description("Countries")]
        Countries = 6,

        [Description("Cities")]
        Cities = 7,

        [Description("Cume")]
        Cume = 8,
    }

    /// <summary>The grouping in use with History Data</summary>
    public enum HistoryGrouping {

        [Description("Player family")]
        PlayerFamily = 0,

        [Description("Player version")]
        PlayerVersion = 1,

        [Description("Player platform")]
        PlayerPlatform = 2,

        [Description("Player type")]
        PlayerType = 3,

        [Description("Country")]
        LocalizationCountry = 4,

        [Description("Town/City")]
        LocalizationCity = 5,

        [Description("State")]
        LocalizationRegion = 6,

        [Description("DMA")]
        LocalizationDma = 7,

        [Description("Zip code")]
        LocalizationZipCode = 8,

        [Description("Network")]
        LocalizationAreaCode = 9,

        [Description("Longitude")]
        LocalizationLongitude = 10,

        [Description("Latitude")]
        LocalizationLatitude = 11,

        [Description("Server")]
        Server = 12,

        [Description("Channel")]
        Channel = 13,

        [Description("None")]
        None = 14
    }

    /// <summary>The precision in use with History Data</summary>
    public enum HistoryPrecision {
        /// <summary>Not set</summary>
        None = 0,

        /// <summary>The minimum time unit in use is years</summary>
        Years = 1,

        /// <summary>The minimum time unit in use is months</summary>
        Months = 2,

        /// <summary>The minimum time unit in use is days</summary>
        Days = 3,

        /// <summary>THe minimum time unit in use is hours</summary>
        Hours = 4,

        /// <summary>The minimum time unit in use is minutes</summary>
        Minutes = 5,

        /// <summary>The minimum time unit in use is seconds</summary>
        Seconds = 6,
    }
}
