/*
 * Maps the Player, PlayerVersionCapability and related records with NHibernate attributes, and
 * offers static query helpers on them. A Player is identified by its unique Code, and equality and
 * hashing both depend on that Code alone. The query helpers use the session they are given, or
 * take the shared one from NHibernateSessionManager when given null. PlayerCapability ties a
 * capability value to a PlayerTag through the PlayerVersionId column. PlayerDef is a plain
 * unmapped carrier that can build a new, unsaved PlayerTag with its Player, or an "Unknown"
 * placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Mapping.Attributes;
using NHibernate;
using BriveZo.Business.Domain.Base;
using NHibernate.Criterion;

namespace BriveZo.Business.Domain
{
    [Class(Table = "Player")]
    public class Player : DomainObject<Player>
    {
        private string _code;
        private string _name;
        private string _url;
        private PlayerTypes _type;
        private PlayerPlatform _platform;
        private DateTime? _lastUpdate;
        private string _textPattern;
        private string _regexPattern;

        public Player()
        {
        }

        /// <summary>
        /// Code is not null, unique and indexed. Because Equals and GetHashCode read it, changing
        /// Code on a player held in a hashed set or dictionary makes that player unreachable there.
        /// </summary>
        [Property(NotNull = true, Access = "property", Index = "IDX_PLAYER_CODE", Unique = true, Column = "Code")]
        public virtual string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Name")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Url")]
        public virtual string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Type")]
        public virtual PlayerTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Platform")]
        public virtual PlayerPlatform Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastUpdate")]
        public virtual DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "TextPattern")]
        public virtual string TextPattern
        {
            get { return _textPattern; }
            set { _textPattern = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "RegexPattern")]
        public virtual string RegexPattern
        {
            get { return _regexPattern; }
            set { _regexPattern = value; }
        }
      
        /// <summary>
        /// No mapping attribute is set on Hits, so it lives only in memory and is never loaded or
        /// stored.
        /// </summary>
        public virtual int Hits { get; set; }

        /// <summary>
        /// Name is a nullable column, so the result can be null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region IEquatable<Player> Members

        /// <summary>
        /// The "is" test returns false for null and for unrelated types. Subclasses, such as
        /// NHibernate proxies of Player, still pass.
        /// </summary>
        public override bool Equals(Object obj)
        {
            //Check for null and compare run-time types.
            if (obj is Player == false)
                return false;

            return Equals((Player)obj);
        }

        /// <summary>
        /// Only Code is compared, so two players with null Codes count as equal. A null other
        /// throws NullReferenceException.
        /// </summary>
        public virtual bool Equals(Player other)
        {
            return Code == other.Code;
        }

        public override int GetHashCode()
        {
            // This agrees with Equals: equal Codes give equal hashes, and every null Code hashes
            // to 0.
            return Code == null ? 0 : Code.GetHashCode();
        }

        #endregion

        /// <summary>
        /// UniqueResult returns null when no row matches. Since Code is unique, at most one row can
        /// match.
        /// </summary>
        public static Player GetByCode(string code)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            Player player = session.CreateCriteria(typeof(Player))
               .Add(Restrictions.Eq("Code", code))
               .UniqueResult<Player>();

            return player;
        }

        /// <summary>
        /// This keeps the players that have at least one of the two patterns set. A player with
        /// both patterns set appears once.
        /// </summary>
        internal static IList<Player> GetAllPlayersWithSearchPatterns(ISession hibSession)
        {
            ISession session = hibSession ?? NHibernateSessionManager.Instance.GetSession();
           
            IList<Player> plist = session.CreateCriteria(typeof(Player))
                .Add(Restrictions.Or(Restrictions.IsNotNull("TextPattern"), Restrictions.IsNotNull("RegexPattern")))
                .List<Player>();
           
            return plist;
        }

        /// <summary>
        /// Despite living on Player, this returns the PlayerTag whose Tag text matches exactly, or
        /// null if none does. UniqueResult throws if several rows match.
        /// </summary>
        public static PlayerTag GetByTag(string tag, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();

            PlayerTag pt = session.CreateCriteria(typeof(PlayerTag))
               .Add(Restrictions.Eq("Tag", tag))
               .UniqueResult<PlayerTag>();

            return pt;
        }
    }

    /// <summary>
    /// Each row pairs one PlayerTag with one capability value. The Player property holds a
    /// PlayerTag, not a Player.
    /// </summary>
    [Class(Table = "PlayerVersionCapability")]
    public class PlayerCapability : DomainObject<PlayerCapability>
    {
        private PlayerTag _player;
        private PlayerCapabilityType _capability;

        public PlayerCapability()
        {
        }

        /// <summary>
        /// The join fetch loads the tag in the same query as the capability.
        /// </summary>
        [ManyToOne(Access = "property", Column = "PlayerVersionId", NotNull = false, ClassType = typeof(PlayerTag), Fetch = NHibernate.Mapping.Attributes.FetchMode.Join)]
        public virtual PlayerTag Player
        {
            get { return _player; }
            set { _player = value; }  
        }

        [Property(NotNull = false, Access = "property", Column = "Capability")]
        public virtual PlayerCapabilityType Capability
        {
            get { return _capability; }
            set { _capability = value; }
        }

        /// <summary>
        /// Restrictions.Eq on an association compares by the tag's identifier, so playerTag must
        /// already be persistent.
        /// </summary>
        public static IList<PlayerCapability> GetPlayerCapabilitiesByTag(PlayerTag playerTag, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();

            IList<PlayerCapability> caps = session.CreateCriteria(typeof(PlayerCapability))
              .Add(Restrictions.Eq("Player", playerTag)).List<PlayerCapability>();
            return caps;
        }

        public static IList<PlayerCapability> GetPlayerCapabilitiesByTag(PlayerTag playerTag)
        {
            // Passing null makes the overload use the shared session.
            return GetPlayerCapabilitiesByTag(playerTag, null);
        }
    }

    /// <summary>
    /// This class is not mapped. It carries a player description before it becomes persisted
    /// objects.
    /// </summary>
    public class PlayerDef
    {
        public PlayerDef()
        {
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public PlayerTypes Type { get; set; }

        public PlayerPlatform Platform { get; set; }

        public string Tag { get; set; }

        /// <summary>
        /// This returns new transient objects and saves nothing. Version and Tag go to the tag, and
        /// the other fields go to the nested Player. The Tag setter cuts the text to 500
        /// characters.
        /// </summary>
        internal PlayerTag GetPlayerTagObject()
        {
            PlayerTag tag = new PlayerTag();
            tag.Version = Version;
            tag.Tag = Tag;

            tag.Player = new Player();
            tag.Player.Code = Code;
            tag.Player.Name = Name;
            tag.Player.Type = Type;
            tag.Player.Platform = Platform;

            return tag;
        }

        /// <summary>
        /// The placeholder keeps the caller's tag text, so the raw identifier stays visible while
        /// every other field says "Unknown".
        /// </summary>
        public static PlayerDef GetDefaultPlayer(string tag)
        {
            PlayerDef player = new PlayerDef();

            player.Code = "Unknown";
            player.Platform = PlayerPlatform.Unknown;
            player.Tag = tag;
            player.Type = PlayerTypes.Unknown;
            player.Name = "Unknown";
            player.Version = "?";

            return player;
        }
    }
}
