/*
 * Maps the Media table for playable items and keeps a content hash in HashCode that identifies an
 * item; every change to Artists, Title, Filename or Year recomputes it, and the column is unique.
 * Static helpers look items up by hash or filename through the session from
 * NHibernateSessionManager. Other helpers merge play entries into per-media totals in the unmapped
 * Sessions count, build display text and run type-filtered text searches.
 * MediaHashCodeEqualityComparer matches medias by that hash alone for in-memory use.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using BriveZo.Business.Domain.Base;

using NHibernate.Mapping.Attributes;
using NHibernate.Driver;
using NHibernate;
using NHibernate.Criterion;
using BriveZo.Business.Utilities;

namespace BriveZo.Business.Domain {
    [Class(Table = "Media")]
    public class Media : DomainObject<Media> {
        private short _year;
        private string _filename;
        private int _size;
        private int _duration;
        private string _title = string.Empty;
        private string _artists = string.Empty;

        public Media() { }

        /// <summary>
        /// Chains to the three-argument constructor, which hashes with Year 0, and the Year setter
        /// then recomputes the hash with the given year.
        /// </summary>
        public Media(string artists, string title, MediaType type, short year) : this(artists, title, type) {
            Year = year;
        }

        /// <summary>
        /// Assigns the backing fields directly, so the hash is computed once at the end instead of
        /// after each setter.
        /// </summary>
        public Media(string artists, string title, MediaType type) {
            _artists = artists;
            _title = title;
            Type = type;
            ComputeHash();
        }

        /// <summary>
        /// Stored with a unique index, so two rows whose lowercased artists, title, filename and
        /// year produce the same hash cannot both be saved.
        /// </summary>
        [Property(NotNull = true, Access = "property", Index = "IDX_MEDIA_HASH", Unique = true, Column = "HashCode")]
        public virtual int HashCode {
            get;
            set;
        }

        [Property(NotNull = true, Access = "property", Column = "Type")]
        public virtual MediaType Type {
            get;
            set;
        }

        [Property(Access = "property", Column = "Year")]
        public virtual short Year {
            get {
                return _year;
            }
            // The Year, Title, Artists and Filename setters each recompute HashCode, so the hash
            // stays in step with whichever of the four changed last.
            set {
                _year = value;
                ComputeHash();
            }
        }

        [Property(Access = "property", Column = "Isrc")]
        public virtual string Isrc {
            get;
            set;
        }

        [Property(Access = "property", Column = "Album")]
        public virtual string Album {
            get;
            set;
        }

        [Property(Access = "property", Column = "Title")]
        public virtual string Title {
            get {
                return _title;
            }
            set {
                _title = value;
                ComputeHash();
            }
        }

        [Property(Access = "property", Column = "Artist")]
        public virtual string Artists {
            get {
                return _artists;
            }
            set {
                _artists = value;
                ComputeHash();
            }
        }

        [Property(NotNull = false, Access = "property", Column = "Filename")]
        public virtual string Filename {
            get {
                return _filename;
            }
            set {
                _filename = value;
                ComputeHash();
            }
        }

        /// <summary>
        /// Size and Duration are not part of the hash, so changing them leaves HashCode as it was.
        /// </summary>
        [Property(Access = "property", Column = "Size")]
        public virtual int Size {
            get {
                return _size;
            }
            set {
                _size = value;
            }
        }

        [Property(Access = "property", Column = "Duration")]
        public virtual int Duration {
            get {
                return _duration;
            }
            set {
                _duration = value;
            }
        }

        /// <summary>
        /// This property has no mapping attribute, so the count is not persisted; MergeFromPlaylist
        /// fills it with summed play sessions.
        /// </summary>
        public virtual int Sessions {
            get;
            set;
        }

        #region Utilities

        /// <summary>
        /// Computes the media hash code
        /// </summary>
        public virtual void ComputeHash() {
            // Lowercases artists, title and filename (null or empty add nothing), appends Year as
            // text, and hashes the ASCII bytes with MurmurHash2Simple, casting the result to int.
            // Example: Artists "Foo", Title "Bar", no filename and Year 2001 hash the text
            // "foobar2001"; an unset year appends "0". ASCII encoding turns each non-ASCII
            // character into '?' before hashing.
            HashCode = (int)new MurmurHash2Simple().Hash(Encoding.ASCII.GetBytes(
                (string.IsNullOrEmpty(Artists) ? string.Empty : Artists.ToLowerInvariant()) +
                (string.IsNullOrEmpty(Title) ? string.Empty : Title.ToLowerInvariant()) +
                (string.IsNullOrEmpty(Filename) ? string.Empty : Filename.ToLowerInvariant()) +
                Year.ToString()));
        }

        /// <summary>
        /// Returns a list of Media instances given a list of hash codes
        /// </summary>
        /// <param name="hashCodes">List of hash codes</param>
        /// <returns>List of Medias</returns>
        public static IList<Media> GetMediasByHashCodes(IList<int> hashCodes) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(Media))
                .Add(Expression.In("HashCode", hashCodes.ToArray()));
            IList<Media> results = criteria.List<Media>();
            return results;
        }

        /// <summary>
        /// Returns a list of Media instances given a list of filenames
        /// </summary>
        /// <param name="filename">List of filenames</param>
        /// <returns>List of Medias</returns>
        public static IList<Media> GetMediasByFilenames(IList<String> filename) {
            return GetMediasByFilenames(filename, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// Returns a list of Media instances given a list of filenames
        /// </summary>
        /// <param name="filename">List of filenames</param>
        /// <param name="nhibernateSession">Active nhibernate session</param>
        /// <returns></returns>
        public static IList<Media> GetMediasByFilenames(IList<String> filename, ISession nhibernateSession) {
            // A null session falls back to the manager's current session, so both overloads end up
            // querying the same way.
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(Media))
                .Add(Expression.In("Filename", filename.ToArray()));
            IList<Media> results = criteria.List<Media>();
            return results;
        }

        public override int GetHashCode() {
            return HashCode;
        }

        public override string ToString() {
            return string.Format("Artists: {0}, Title: {1}", Artists, Title);
        }

        /// <summary>
        /// UniqueResult gives null when no row has the hash and throws when more than one does; the
        /// unique index on HashCode keeps the match to at most one row.
        /// </summary>
        internal static Media GetByHashCode(int hash) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            return session.CreateCriteria(typeof(Media))
                .Add(Expression.Eq("HashCode", hash))
                .UniqueResult<Media>();
        }

        /// <summary>
        /// Looks for a media object with a delegated filename
        /// </summary>
        /// <param name="filename">Filename to look for</param>
        /// <returns></returns>
        internal static Media GetByFilename(string filename) {
            // Matches Filename exactly as stored. UniqueResult gives null for no match and throws
            // if several medias share the filename.
            ISession session = NHibernateSessionManager.Instance.GetSession();
            return session.CreateCriteria(typeof(Media))
                .Add(Expression.Eq("Filename", filename))
                .UniqueResult<Media>();
        }

        /// <summary>
        /// Collapses play entries into one media per hash, summing Sessions. The first play of each
        /// media keeps its Media object and overwrites that object's Sessions with the play's
        /// count; later plays with the same hash add to it. Example: plays of A with 3 sessions, B
        /// with 2, then A again with 4 give [A with 7, B with 2]. The Media objects of the input
        /// plays are changed in place.
        /// </summary>
        internal static IList<Media> MergeFromPlaylist(IList<MediaPlay> mediaPlays) {
            IList<Media> medias = new List<Media>();
            foreach (MediaPlay mediaPlay in mediaPlays) {
                if (medias.Contains(mediaPlay.Media, new MediaHashCodeEqualityComparer())) {
                    Media media = Find(medias, mediaPlay.Media);
                    media.Sessions += mediaPlay.Sessions;
                } else {
                    mediaPlay.Media.Sessions = mediaPlay.Sessions;
                    medias.Add(mediaPlay.Media);
                }
            }
            return medias;
        }

        internal static Media Find(IList<Media> medias, Media media) {
            foreach (Media item in medias) {
                if (media.HashCode == item.HashCode) {
                    return item;
                }
            }
            return null;
        }

        internal static Media FindByFilename(IList<Media> medias, Media media) {
            foreach (Media item in medias) {
                // Compares through ToLowerInvariant, so the match ignores case. A null filename on
                // either side never matches, so a media without a filename is never found.
                if (media.Filename != null && item.Filename != null && media.Filename.ToLowerInvariant() == item.Filename.ToLowerInvariant()) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds display text from values that may be null or non-string. The filename is used
        /// only when artists and title are both empty. With both present the text is "Artists: a,
        /// Title: t", with only one present it is that one alone, and with nothing it is "Unknown".
        /// Example: null artists, title "X" and filename "f.mp3" give "X".
        /// </summary>
        internal static string FormatDescription(object artists, object title, object filename) {
            string artistsText = artists == null ? null : artists.ToString();
            string titleText = title == null ? null : title.ToString();
            string filenameText = filename == null ? null : filename.ToString();

            if (string.IsNullOrEmpty(artistsText) && string.IsNullOrEmpty(titleText) && !string.IsNullOrEmpty(filenameText)) {
                return filenameText;
            } else if (!string.IsNullOrEmpty(artistsText) && !string.IsNullOrEmpty(titleText)) {
                return string.Format("Artists: {0}, Title: {1}", artistsText, titleText);
            } else if (!string.IsNullOrEmpty(titleText) && string.IsNullOrEmpty(artistsText)) {
                return titleText;
            } else if (string.IsNullOrEmpty(titleText) && !string.IsNullOrEmpty(artistsText)) {
                return artistsText;
            } else {
                return "Unknown";
            }
        }

        #endregion

        #region Search functions

        /// <summary>
        /// Counts medias of the included types whose Artists or Title contains the text, ignoring
        /// case. The flags choose which columns are searched, and with both false only the type
        /// filter applies. RowCount returns an object, hence the conversion to long.
        /// </summary>
        public static long Count(string text, bool lookInArtists, bool lookInTitle, IList<MediaType> typesToInclude) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(Media))
                .SetProjection(Projections.RowCount())
                .Add(Expression.In("Type", typesToInclude.ToArray()));
            // The condition equals lookInArtists && lookInTitle; with both columns the match is an
            // OR, so a hit in either one counts.
            if (lookInArtists && lookInTitle != false) {
                criteria.Add(Restrictions.Or(
                    Restrictions.InsensitiveLike("Artists", text, MatchMode.Anywhere),
                    Restrictions.InsensitiveLike("Title", text, MatchMode.Anywhere)));
            } else if (lookInTitle) {
                criteria.Add(Restrictions.InsensitiveLike("Title", text, MatchMode.Anywhere));
            } else if (lookInArtists) {
                criteria.Add(Restrictions.InsensitiveLike("Artists", text, MatchMode.Anywhere));
            }
            object result = criteria.UniqueResult();
            return Convert.ToInt64(result);
        }

        /// <summary>
        /// Applies the same filters as Count, so Count gives the number of items this returns for
        /// the same arguments; the results come back in no specified order.
        /// </summary>
        public static IList<Media> Query(string text, bool lookInArtists, bool lookInTitle, IList<MediaType> typesToInclude) {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(Media))
                .Add(Expression.In("Type", typesToInclude.ToArray()));
            if (lookInArtists && lookInTitle != false) {
                criteria.Add(Restrictions.Or(
                    Restrictions.InsensitiveLike("Artists", text, MatchMode.Anywhere),
                    Restrictions.InsensitiveLike("Title", text, MatchMode.Anywhere)));
            } else if (lookInTitle) {
                criteria.Add(Restrictions.InsensitiveLike("Title", text, MatchMode.Anywhere));
            } else if (lookInArtists) {
                criteria.Add(Restrictions.InsensitiveLike("Artists", text, MatchMode.Anywhere));
            }
            IList<Media> results = criteria.List<Media>();
            return results;
        }

        #endregion
    }
}
namespace BriveZo.Business.Domain {
    /// <summary>
    /// Treats two medias as equal when their HashCode values match, ignoring every other property;
    /// MergeFromPlaylist uses it with Contains.
    /// </summary>
    public class MediaHashCodeEqualityComparer : IEqualityComparer<Media> {

        public MediaHashCodeEqualityComparer() {
        }

        public bool Equals(Media x, Media y) {
            return x.HashCode.Equals(y.HashCode);
        }

        public int GetHashCode(Media obj) {
            return obj.HashCode;
        }
    }
}
