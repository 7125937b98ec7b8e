using System;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Managers;

namespace BriveZo.Business.Domain.Summaries
{
    /// <summary>What a report covers: servers, period, compared period, precision and the session filters</summary>
    [Serializable]
    public class ReportFilters : ICloneable
    {
        public ReportFilters()
        {
            Servers = new List<Server>();
            Countries = new List<string>();
            Medias = new List<Media>();
            Players = new List<Player>();
            Grouping = new List<HistoryGrouping>();
            ChannelEventsImportances = new Dictionary<Importance, HistoryPrecision[]>();
        }

        public IList<Server> Servers { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public DateTime? FromCompared { get; set; }

        public DateTime? ToCompared { get; set; }

        public int SessionMaxLength { get; set; }

        public int SessionMinLength { get; set; }

        public long SessionMinBytes { get; set; }

        public IList<string> Countries { get; set; }

        public IList<Media> Medias { get; set; }

        public IList<Player> Players { get; set; }

        public Dictionary<Importance, HistoryPrecision[]> ChannelEventsImportances { get; set; }

        public int TimeOut { get; set; }

        public ProfileType ProfileType { get; set; }

        public HistoryPrecision Precision { get; set; }

        public IList<HistoryGrouping> Grouping { get; set; }

        public int ContactValue { get; set; }

        public int SessionValue { get; set; }

        public int BounceValue { get; set; }

        /// <summary>The media programs (channels) of the servers</summary>
        public IList<MediaProgram> Programs
        {
            get { return Servers.Where(s => s.MediaProgram != null).Select(s => s.MediaProgram).Distinct().ToList(); }
        }

        /// <summary>Length of the selected period</summary>
        public TimeSpan TimeSpan
        {
            get { return To - From; }
        }

        /// <summary>Moves a time of the compared period to the same place in the selected period</summary>
        public DateTime ConvertToSelected(DateTime compared)
        {
            if (FromCompared == null)
            {
                return compared;
            }

            return From + (compared - FromCompared.Value);
        }

        /// <summary>The precision chosen, or else the one the period's length calls for</summary>
        public HistoryPrecision GetPrecision(HistoryEnums query)
        {
            if (Precision != HistoryPrecision.None)
            {
                return Precision;
            }

            return ReportingHelper.GetPrecisionFromDates(From, To, query);
        }

        /// <summary>A copy whose lists can be changed without changing this one's</summary>
        public object Clone()
        {
            ReportFilters clone = (ReportFilters)MemberwiseClone();
            clone.Servers = new List<Server>(Servers);
            clone.Countries = Countries != null ? new List<string>(Countries) : null;
            clone.Medias = Medias != null ? new List<Media>(Medias) : null;
            clone.Players = Players != null ? new List<Player>(Players) : null;
            clone.Grouping = Grouping != null ? new List<HistoryGrouping>(Grouping) : null;
            clone.ChannelEventsImportances = ChannelEventsImportances != null ? new Dictionary<Importance, HistoryPrecision[]>(ChannelEventsImportances) : null;

            return clone;
        }
    }
}
