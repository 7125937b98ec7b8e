/*
 * Represents one row of aggregated stream-session figures, such as connections, peak, durations
 * and bytes, mapped to the StreamSessionFact table through NHibernate attributes. MergeAll folds a
 * list of these rows into a single total or average. GetList walks a year, month, day, hour and
 * minute tree of FactYear slots down to a chosen precision and stamps each fact whose Peak is
 * non-zero with its slot's start time and stream. SaveOrUpdateAll runs GetList and persists the
 * result in batches, so the tree must already be filled when it is called.
 */
using System;
using System.Collections.Generic;
using log4net;
using NHibernate.Mapping.Attributes;
using NHibernate.Type;
using BriveZo.Business.Domain.Base;

namespace BriveZo.Business.Domain
{
    /// <summary>
    /// Members are virtual so NHibernate can build proxies, and each Property attribute names the
    /// column it maps to.
    /// </summary>
    [Class(Table = "StreamSessionFact")]
    public class SessionFact : DomainObject<SessionFact>
    {
        #region Variables

        private static readonly ILog log = LogManager.GetLogger("BriveZo.Business.Domain.SessionFact");

        #endregion Variables

        public SessionFact()
        { }

        #region Properties

        [Property(NotNull=false, Access = "property", Column = "Connections")]
        public virtual int Connections
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "Deconnections")]
        public virtual int Deconnections
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "Peak")]
        public virtual int Peak
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Aqh")]
        public virtual double Aqh
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "TotalDuration")]
        public virtual long TotalDuration
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "TotalBytes")]
        public virtual long TotalBytes
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "Bounces")]
        public virtual int Bounces
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "Contacts")]
        public virtual int Contacts
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "QualifiedSessions")]
        public virtual int QualifiedSessions
        {
            get;
            set;
        }

        /// <summary>
        /// Mapped to an indexed column two characters long.
        /// </summary>
        [Property(NotNull=false, Access = "property", Index = "IDX_SESSIONFACT_COUNTRYCODE", Column = "CountryCode", Length = 2)]
        public virtual string CountryCode
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded eagerly (Lazy = False) through the StreamId column; GetList overwrites it on
        /// every fact it returns.
        /// </summary>
        [ManyToOne(Access = "property", Column = "StreamId", NotNull = false, Lazy = Laziness.False, Index = "IDX_SESSIONFACT_STREAMID")]
        public virtual Server Stream
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "PlayerCode")]
        public virtual string PlayerCode
        {
            get;
            set;
        }

        [Property(NotNull=false, Access = "property", Column = "PlayerVersion")]
        public virtual string PlayerVersion
        {
            get;
            set;
        }

        /// <summary>
        /// This is the class's only non-null mapping and is stored as BeginDate; GetList derives it
        /// from a fact's position in the FactYear tree.
        /// </summary>
        [Property(NotNull = true, Access = "property", Index = "IDX_SESSIONFACT_BEGIN", Column = "BeginDate")]
        public virtual DateTime Timestamp
        {
            get;
            set;
        }

        #endregion Properties

        #region Static Methods

        /// <summary>
        /// Sums every counter across the list. With average set, Peak becomes the largest single
        /// Peak and Aqh becomes the mean: Peaks 3, 7, 5 with Aqh 2, 4, 6 give Peak 7 and Aqh 4,
        /// while without average they give Peak 15 and Aqh 12. Timestamp, Stream and the string
        /// fields keep their defaults on the result.
        /// </summary>
        public static SessionFact MergeAll(IList<SessionFact> facts, bool average)
        {
            SessionFact result = new SessionFact();
            int connections = 0, deconnections = 0, peak = 0, bounces = 0, contacts = 0, qualifiedSessions = 0;
            double aqh = 0;
            long totalDuration = 0, totalBytes = 0;
            // A null list returns an all-zero fact instead of throwing, and an empty list produces
            // the same zeros.
            if (facts == null)
            {
                return result;
            }
            for (int index = 0; index < facts.Count; index++)
            {
                connections += facts[index].Connections;
                deconnections += facts[index].Deconnections;
                bounces += facts[index].Bounces;
                contacts += facts[index].Contacts;
                qualifiedSessions += facts[index].QualifiedSessions;
                totalDuration += facts[index].TotalDuration;
                totalBytes += facts[index].TotalBytes;
                aqh += facts[index].Aqh;
                // In average mode, a Peak no larger than the running maximum matches neither
                // branch and is ignored; the continue only moves on to the next element.
                if (average && facts[index].Peak > peak)
                {
                    peak = facts[index].Peak;
                    continue;
                }
                else if (!average)
                {
                    peak += facts[index].Peak;
                }
            }
            result.Connections = connections;
            result.Deconnections = deconnections;
            result.Bounces = bounces; 
            result.QualifiedSessions = qualifiedSessions;
            result.Contacts = contacts;
            result.TotalDuration = totalDuration;
            result.TotalBytes = totalBytes;
            result.Peak = peak;
            // The Count test keeps an empty list in average mode from producing NaN (0.0 / 0).
            result.Aqh = average && facts.Count > 0 ? aqh / facts.Count : aqh;
            return result;
        }
        /// <summary>
        /// Array index y is the year minus 2000, month and day indexes are zero-based, and hour and
        /// minute indexes are used as they are. The integer value of precision picks the depth: 5
        /// or more reaches minutes, 4 hours, 3 days, 2 months, and anything lower stops at years.
        /// For example, at depth 3 the slot Months[1].Days[4] is stamped February 5 at midnight of
        /// that year. Facts are added as the same objects, so the tree's facts are changed in
        /// place.
        /// </summary>
        public static IList<SessionFact> GetList(FactYear[] facts, HistoryPrecision precision, Server stream)
        {
            IList<SessionFact> result = new List<SessionFact>();
            int iPrecision = (int) precision;
            int index, j, k, l;
            int Min = 5, Hrs = 4, Days = 3, Months = 2;
            for (int y = 0; y < facts.Length; y++) //years
            {
                if (facts[y] != null)
                {
                    // Below the month threshold only the year-level summary fact is used; each
                    // deeper branch repeats the same pattern one level down.
                    if (iPrecision >= Months)
                    {
                        for (j = 0; j < facts[y].Months.Length; j++) //months
                        {
                            if (facts[y].Months[j] != null)
                            {
                                if (iPrecision >= Days)
                                {
                                    for (k = 0; k < facts[y].Months[j].Days.Length; k++) //days
                                    {
                                        if (facts[y].Months[j].Days[k] != null)
                                        {
                                            if (iPrecision >= Hrs)
                                            {
                                                for (l = 0; l < facts[y].Months[j].Days[k].Hours.Length; l++) //hours
                                                {
                                                    if (facts[y].Months[j].Days[k].Hours[l] != null)
                                                    {
                                                        if (iPrecision >= Min)
                                                        {
                                                            for (index = 0; index < facts[y].Months[j].Days[k].Hours[l].Minutes.Length; index++) //minutes
                                                            {
                                                                // Minute slots that are missing, have no list, or
                                                                // have an empty list are skipped; a minute can hold
                                                                // several facts, and each one is added separately.
                                                                if (facts[y].Months[j].Days[k].Hours[l].Minutes[index] != null
                                                                    && facts[y].Months[j].Days[k].Hours[l].Minutes[index].Facts != null
                                                                    && facts[y].Months[j].Days[k].Hours[l].Minutes[index].Facts.Count > 0)
                                                                {
                                                                    foreach (SessionFact fact in facts[y].Months[j].Days[k].Hours[l].Minutes[index].Facts)
                                                                    {
                                                                        // Facts with a zero Peak are left out of the result
                                                                        // at every depth.
                                                                        if (fact.Peak != 0)
                                                                        {
                                                                            fact.Timestamp = new DateTime(y + 2000, j + 1, k + 1, l, index, 0);
                                                                            fact.Stream = stream;
                                                                            result.Add(fact);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else //or fill the hours as is
                                                        {
                                                            // At hour depth the hour's own summary fact is used,
                                                            // stamped at the top of the hour.
                                                            SessionFact fact = facts[y].Months[j].Days[k].Hours[l].Fact;
                                                            if (fact.Peak != 0)
                                                            {
                                                                fact.Timestamp = new DateTime(y + 2000, j + 1, k + 1, l, 0, 0);
                                                                fact.Stream = stream;
                                                                result.Add(fact);
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            else //or fill the days as is
                                            {
                                                SessionFact fact = facts[y].Months[j].Days[k].Fact;
                                                if (fact.Peak != 0)
                                                {
                                                    fact.Timestamp = new DateTime(y + 2000, j + 1, k + 1, 0, 0, 0);
                                                    fact.Stream = stream;
                                                    result.Add(fact);
                                                }
                                            }
                                        }
                                    }
                                }
                                else //or fill the months as is
                                {
                                    SessionFact fact = facts[y].Months[j].Fact;
                                    if (fact.Peak != 0)
                                    {
                                        fact.Timestamp = new DateTime(y + 2000, j + 1, 1, 0, 0, 0);
                                        fact.Stream = stream;
                                        result.Add(fact);
                                    }
                                }
                            }
                        }

                    }
                    else //or fill the years as is
                    {
                        SessionFact fact = facts[y].Fact;
                        if (fact.Peak != 0)
                        {
                            fact.Timestamp = new DateTime(y + 2000, 1, 1, 0, 0, 0);
                            fact.Stream = stream;
                            result.Add(fact);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the list with GetList, passes each fact to the inherited Save, and calls Flush
        /// after every batchSize facts. For example, 1,050 facts with batchSize 500 flush after 500
        /// and 1,000. A batchSize of zero makes the modulo throw DivideByZeroException on the first
        /// fact.
        /// </summary>
        public static int SaveOrUpdateAll(FactYear[] facts, Server stream, HistoryPrecision precision, int batchSize, NHibernate.ISession hibernateSession)
        {
            IList<SessionFact> list = GetList(facts, precision, stream);
            int totalProcessed = 0;
            foreach (SessionFact fact in list)
            {
                Save(fact);
                totalProcessed++;
                if (totalProcessed != 0 && (totalProcessed % batchSize == 0))
                {
                    Flush();
                }
            }
            // The final Flush writes the remainder that did not fill a whole batch; the return
            // value is the number of facts passed to Save.
            Flush();
            return totalProcessed;
        }


        #endregion Static
    }
}
