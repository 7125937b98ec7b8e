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

        [Description("Rate")]
        Rate = 9,

        [Description("Scheduled")]
        Programados = 10,

        [Description("Input")]
        Input = 11,

        [Description("Output")]
        Output = 12,

        [Description("Daily")]
        Daily = 13,

        [Description("Share")]
        Share = 14,

        [Description("Stream")]
        Stream = 15,

        [Description("Total")]
        Total = 16,

        [Description("Permanent")]
        Permanent = 17,

        // Other names callers use for the same values
        Bandwidth = BytesTransfered,
        CumeByChannel = Cume,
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
        None = 14,

        // Other names callers use for the same groupings
        Country = LocalizationCountry,
        Platform = PlayerPlatform,

        // Groupings of the audience data extract
        SubscriberId = 15,
        AudienceType = 16,
        MediaFormat = 17,
        Source = 18,
        Browser = 19,
        Domain = 20,
        ASN = 21,
        Organization = 22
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

        /// <summary>The minimum time unit in use is weeks</summary>
        Weekly = 7,

        /// <summary>The time unit in use is parts of the day</summary>
        Daypart = 8,

        /// <summary>Each session on its own, no time unit</summary>
        Session = 9,

        /// <summary>The whole period as one</summary>
        Period = 10,

        /// <summary>The minimum time unit in use is quarters of an hour</summary>
        Every15min = 11,

        /// <summary>The minimum time unit in use is half hours</summary>
        HalfHour = 12,

        /// <summary>Values sampled at the monitoring interval</summary>
        Sampled = 13,

        /// <summary>The minimum time unit in use is ten seconds</summary>
        TenSeconds = 14,

        /// <summary>The minimum time unit in use is ten minutes</summary>
        TenMinutes = 15,

        /// <summary>The minimum time unit in use is four hours</summary>
        FourHours = 16,

        /// <summary>Values as the servers give them in real time</summary>
        Realtime = 17,

        /// <summary>Values of the live streams as they are measured</summary>
        Live = 18,

        // Other names callers use for the same precisions
        Unknown = None,
        Default = None,
        Year = Years,
        Yearly = Years,
        Month = Months,
        Monthly = Months,
        Day = Days,
        Daily = Days,
        Hour = Hours,
        Hourly = Hours,
        Minute = Minutes,
        Second = Seconds,
        QuarterHour = Every15min,
    }
}
