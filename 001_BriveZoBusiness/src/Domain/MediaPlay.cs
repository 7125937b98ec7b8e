/*
 * Maps the MediaPlay table: one play of a Media on a MediaProgram channel, with listening figures
 * and a Dirty flag. SortAndFinalize orders freshly built plays by Timestamp and derives each
 * play's End and Duration from the next play. SetDirty then uses those Timestamp and End values to
 * flag every stored play in the affected channels, from ten minutes before the first play to the
 * end of the last. GetByRange is the query behind both the flagging and range reads.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using BriveZo.Business.Domain.Base;

using NHibernate.Mapping.Attributes;
using NHibernate.Driver;
using NHibernate;
using NHibernate.Criterion;

namespace BriveZo.Business.Domain {
    /// <summary>
    /// An entry in the playout panel software
    /// </summary>
    [Class(Table = "MediaPlay")]
    public class MediaPlay : DomainObject<MediaPlay> {
        /// <summary>
        /// Shared ascending comparison by Timestamp, used to sort lists in place.
        /// </summary>
        private static Comparison<MediaPlay> comparison = delegate(MediaPlay m1, MediaPlay m2) {
            return Comparer<DateTime>.Default.Compare(m1.Timestamp, m2.Timestamp);
        };

        public MediaPlay() {
        }

        [ManyToOne(NotNull = true, Access = "property", Index = "IDX_MEDIAPLAY_MEDIA", ClassType = typeof(Media), Column = "MediaId")]
        public virtual Media Media {
            get;
            set;
        }

        [ManyToOne(NotNull = true, Access = "property", Index = "IDX_MEDIAPLAY_CHANNEL", ClassType = typeof(MediaProgram), Column = "ChannelId")]
        public virtual MediaProgram Channel {
            get;
            set;
        }

        [Property(NotNull = true, Access = "property", Index = "IDX_MEDIAPLAY_TIMESTAMP", Column = "Timestamp")]
        public virtual DateTime Timestamp {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "EndTimestamp")]
        public virtual DateTime End {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Duration")]
        public virtual int Duration {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Sessions")]
        public virtual int Sessions {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Users")]
        public virtual int Users {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "AggregateTuningHours")]
        public virtual decimal AggregateTuningHours {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "ListenersBegin")]
        public virtual int ListenersBegin {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "ListenersEnd")]
        public virtual int ListenersEnd {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Ratio")]
        public virtual decimal Ratio {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "Dirty")]
        public virtual bool Dirty {
            get;
            set;
        }

        #region Utilities

        /// <summary>
        /// Looks up the stored play with the same Timestamp and Channel as the given one;
        /// UniqueResult gives null when none exists and throws if more than one matches.
        /// </summary>
        internal static MediaPlay GetByTimeStamp(MediaPlay mediaPlay) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(MediaPlay))
                .Add(Expression.Eq("Timestamp", mediaPlay.Timestamp))
                .Add(Expression.Eq("Channel", mediaPlay.Channel));
            return criteria.UniqueResult<MediaPlay>();
        }

        /// <summary>
        /// Returns plays of the given channels whose Timestamp lies between from and to, both ends
        /// included, ordered oldest first. A null or empty medias list means there is no filter on
        /// Media.
        /// </summary>
        public static IList<MediaPlay> GetByRange(IList<MediaProgram> channels, DateTime from, DateTime to, IList<Media> medias) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(MediaPlay))
                .Add(Expression.Between("Timestamp", from, to))
                .Add(Expression.In("Channel", channels.ToArray()));
            if (medias != null && medias.Count > 0) {
                criteria.Add(Expression.In("Media", medias.ToArray()));
            }
            return criteria
                .AddOrder(new Order("Timestamp", true))
                .List<MediaPlay>();
        }

        /// <summary>
        /// The list is cast to List&lt;MediaPlay&gt; to sort it in place, so it must be one. Each
        /// play ends where the next one begins, and the last play gets a fixed five minutes;
        /// Duration is that span in whole seconds. Example: plays at 10:00:00 and 10:03:30 get End
        /// 10:03:30 and 10:08:30 and Durations of 210 and 300.
        /// </summary>
        internal static void SortAndFinalize(IList<MediaPlay> mediaPlays) {
            ((List<MediaPlay>)mediaPlays).Sort(comparison);

            for (int i = 0; i < mediaPlays.Count; i++) {
                // Channel is not considered, so after sorting, a play's End comes from the next
                // play in the list whatever its channel.
                if (i < mediaPlays.Count - 1) {
                    mediaPlays[i].End = mediaPlays[i + 1].Timestamp;
                } else {
                    mediaPlays[i].End = mediaPlays[i].Timestamp.AddMinutes(5.0d);
                }

                TimeSpan length = mediaPlays[i].End - mediaPlays[i].Timestamp;
                mediaPlays[i].Duration = (Convert.ToInt32(length.TotalSeconds));
            }
        }

        /// <summary>
        /// Sets the Ditry property to all the situations 10 minutes before this mediaplay
        /// </summary>
        internal static void SetDirty(IList<MediaPlay> mediaPlays, MediaProgram channel) {
            // Both bounds start at the extremes, so the first play sets them. End is read here, so
            // it should already be filled in, as SortAndFinalize does.
            DateTime fromDate = DateTime.MaxValue;
            DateTime toDate = DateTime.MinValue;
            IList<MediaProgram> channels = new List<MediaProgram>();
            channels.Add(channel);
            foreach (MediaPlay item in mediaPlays) {
                if (item.Timestamp < fromDate) {
                    fromDate = item.Timestamp;
                }
                if (item.End > toDate) {
                    toDate = item.End;
                }
                if (!channels.Contains(item.Channel)) {
                    channels.Add(item.Channel);
                }
            }
            // Widens the window ten minutes back, so stored plays just before the new ones are
            // flagged as well.
            fromDate = fromDate.AddMinutes(-10);
            IList<MediaPlay> dirty = GetByRange(channels, fromDate, toDate, null);
            // Only plays not already dirty are passed to Update, and one Flush after the loop
            // writes the changes.
            foreach (MediaPlay item in dirty) {
                if (item.Dirty == false) {
                    item.Dirty = true;
                    MediaPlay.Update(item);
                }
            }
            MediaPlay.Flush();
        }
        #endregion
    }
}
