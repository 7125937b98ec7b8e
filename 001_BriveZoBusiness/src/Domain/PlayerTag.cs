/*
 * Maps one player version (table PlayerVersion): an identity Id, an optional link to a Player, the
 * raw tag text, a version and a last-update time. Clean normalises an incoming tag before it is
 * stored. It turns empty or long all-uppercase text into "Unknown" and cuts "Stream" tags after
 * their "WMP/" marker. The static methods save and query through a given session or the shared
 * one. Some tags have a player and others are orphans, meaning they have tag text but no player
 * yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Mapping.Attributes;
using NHibernate;
using BriveZo.Business.Domain.Base;
using NHibernate.Criterion;
using System.Text.RegularExpressions;

namespace BriveZo.Business.Domain
{
    [Class(Table = "PlayerVersion")]
    public class PlayerTag
    {
        /// <summary>
        /// The pattern matches any lowercase ASCII letter. AllUpperCase treats a string with no
        /// match as uppercase.
        /// </summary>
        private const string ALLCAPSPATTERN = "[a-z]";

        private int _id;
        private Player _player;        
        private string _tag;
        private string _version;
        private DateTime? _lastUpdate;

        public PlayerTag()
        {
        }

        public PlayerTag(string tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// The regex is built once and shared by all calls.
        /// </summary>
        static readonly Regex AllCapsRegex = new Regex(ALLCAPSPATTERN);

        /// <summary>
        /// The database identity column assigns the Id on insert, so it stays 0 on a new object
        /// until it is saved.
        /// </summary>
        [Id(0, Name = "Id", Type = "int", Access = "property")]
        [Generator(1, Class = "identity")]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The Player is loaded lazily through a proxy unless a query join-fetches it.
        /// </summary>
        [ManyToOne(Access="property", Column="PlayerId", NotNull=false, ClassType=typeof(Player), Lazy=Laziness.Proxy, Fetch = NHibernate.Mapping.Attributes.FetchMode.Join)]
        public virtual Player Player 
        {
            get { return _player; }
            set { _player = value; }  
        }

        public virtual string FullName
        {
            get
            {
                // The result is "?" when there is no player, just the player's name when Version
                // is null or empty, and otherwise the name and version joined by a space. For
                // example, Name "X" with Version "2.1" gives "X 2.1".
                return Player == null ? "?" : string.IsNullOrEmpty(Version) ? Player.Name : string.Format("{0} {1}", Player.Name, Version);
            }
        }

        /// <summary>
        /// The 500-character column length matches the truncation done in the setter.
        /// </summary>
        [Property(NotNull = false, Access = "property", Type = "string", Column = "Tag", Length = 500)]
        public virtual string Tag
        {
            get { return _tag; }
            set 
            {
                // if we get an incomplete tag that is too long, truncate it
                _tag = (value != null && value.Length > 500) ? value.Substring(0, 500) : value; 
            }
        }

        /// <summary>
        /// Version is capped at 50 characters in the column, but the setter does not shorten it.
        /// </summary>
        [Property(NotNull = false, Access = "property", Index = "IDX_PLAYER_VERSION", Column = "Version", Length = 50)]
        public virtual string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastUpdate")]
        public virtual DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        /// <summary>
        /// Hits is not mapped, so it is never stored.
        /// </summary>
        public virtual int Hits { get; set; }

        /// <summary>
        /// This changes the given instance and returns it, or returns a new PlayerTag when given
        /// null.
        /// </summary>
        internal static PlayerTag Clean(PlayerTag tag)
        {
            // The length test comes first, so uppercase tags of 25 characters or fewer are kept. A
            // 30-character tag with no a–z letter becomes "Unknown".
            if ((tag == null) || string.IsNullOrEmpty(tag.Tag) || ((tag.Tag.Length  > 25) && AllUpperCase(tag.Tag)))
            {
                tag = tag ?? new PlayerTag();
                tag.Tag = "Unknown";
            }
            else if (tag.Tag.StartsWith("Stream"))
            {
                int markerIndex = tag.Tag.IndexOf("WMP/");
                if (markerIndex >= 0)
                {
                    // Adding the marker length keeps "WMP/" itself. For example, "StreamAgent
                    // WMP/12.0" becomes "StreamAgent WMP/". A Stream tag with no marker is left
                    // unchanged.
                    tag.Tag = tag.Tag.Substring(0, markerIndex + "WMP/".Length);
                }
            }

            return tag;
        }

        /// <summary>
        /// This returns true whenever no a–z letter occurs. Digit-only strings therefore count as
        /// uppercase, and non-ASCII lowercase letters are not detected.
        /// </summary>
        private static bool AllUpperCase(string inputString)
        {
            if (AllCapsRegex.IsMatch(inputString))
            {
                return false;
            }

            return true;
        }

        #region CLASS METHODS
        public static PlayerTag SaveOrUpdate(PlayerTag playerTag)
        {
            return SaveOrUpdate(playerTag, null);
        }

        /// <summary>
        /// NHibernate inserts the tag when it is transient and updates it otherwise. This method
        /// does not flush, so the write happens when the caller's session flushes or commits.
        /// </summary>
        public static PlayerTag SaveOrUpdate(PlayerTag playerTag, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.SaveOrUpdate(playerTag);

            return playerTag;
        }

        /// <summary>
        /// Save and Update always use the shared session and take no session argument.
        /// </summary>
        public static PlayerTag Save(PlayerTag playerTag)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            session.Save(playerTag);

            return playerTag;
        }

        public static PlayerTag Update(PlayerTag playerTag)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            session.Update(playerTag);

            return playerTag;
        }

        public static IList<PlayerTag> GetAll()
        {
            return GetAllTags(null);
        }

        /// <summary>
        /// This keeps tags whose ColumnNames.PlayerId property is set and join-fetches that player,
        /// so FullName does not trigger one extra query per tag.
        /// </summary>
        public static IList<PlayerTag> GetAllTags(ISession hibernateSession)
        {
            ISession session = hibernateSession ?? NHibernateSessionManager.Instance.GetSession();

            IList<PlayerTag> tags = session.CreateCriteria(typeof(PlayerTag))
                .Add(Restrictions.IsNotNull(ColumnNames.PlayerId))
                .SetFetchMode(ColumnNames.PlayerId, NHibernate.FetchMode.Join)
                .List<PlayerTag>();
            
            return tags;
        }

        /// <summary>
        /// Orphan tags have tag text but no player linked yet.
        /// </summary>
        public static IList<PlayerTag> GetAllOrphanTags()
        {           
            ISession session = NHibernateSessionManager.Instance.GetSession();

            IList<PlayerTag> tags = session.CreateCriteria(typeof(PlayerTag))
                .Add(Restrictions.And(Restrictions.IsNull(ColumnNames.PlayerId), Restrictions.IsNotNull(ColumnNames.Tag)))
                .List<PlayerTag>();

            return tags;
        }

        #endregion

        #region IEquatable<PlayerTag> Members

        public override bool Equals(Object obj)
        {
            //Check for null and compare run-time types.
            if (obj is PlayerTag == false)
                return false;

            return Equals((PlayerTag)obj);
        }

        /// <summary>
        /// The players are compared by reference, because Player defines no == operator. Two tags
        /// without a player and with the same Version are equal. A null other throws.
        /// </summary>
        public virtual bool Equals(PlayerTag other)
        {
            if (_player != other.Player)
            {
                return false;
            }

            return Version == other.Version;
        }

        public override int GetHashCode()
        {
            // The hash is the database Id, which stays 0 until the tag is saved.
            return Id.GetHashCode();
        }

        #endregion
    }
}
