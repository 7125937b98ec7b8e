/*
 * Maps one viewer connection to a stream in the StreamSession table. It records the IP address,
 * unique id, listener counts, player, media, location, referrer, begin and end times, duration and
 * bytes transferred. Which of Begin and End are set decides the derived Type, and that Type drives
 * TimeSpent, ToString and the messages built by Events. ServerSessionCollection joins separate
 * connect and disconnect reports for the same viewer: Add finds an existing entry with the same
 * GetSessionHashCode and fills its empty fields through Merge instead of appending. Static methods
 * delete, list or count sessions per server and period through NHibernate criteria, HQL or native
 * SQL, mostly on the session from NHibernateSessionManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate.Mapping.Attributes;
using BriveZo.Business.Domain.Base;
using System.Web;
using NHibernate;
using NHibernate.Criterion;
using System.Xml.Serialization;
using BriveZo.Resources;
using System.Net;
using BriveZo.Business;

namespace BriveZo.Business.Domain
{
    [Class(Table="StreamSession")]
    public class ServerSession : DomainObject<ServerSession>, IServerEvent
    {
        #region Private Member Variables

        /// <summary>
        /// Numeric form of the viewer's address. IpAddress converts it back to text on every read.
        /// </summary>
        private long _ipAddressNum;
        private long _uniqueId;
        private int _listenersBegin;
        private Nullable<int> _listenersEnd;
        private PlayerTag _player;
        private string _cityName;
        private decimal _longitude; // longitude coordinate
        private decimal _latitude; // latitude coordinate
        private string _referrer;
        private DateTime? _begin; // date begin
        private DateTime? _end; // date end
        private long _duration;
        private long _bytesTransfered;
        private Server _server;

        #endregion

        #region Constructors

        public ServerSession()
        {
            // ListenersBegin starts at -1 rather than 0. Because its column is NotNull, a session
            // saved without a reported count stores -1.
            _listenersBegin = -1;
        }
        #endregion

        #region Public Properties

        #region Identifier(s)
        /// <summary>
        /// Gets the IP address.
        /// </summary>
        /// <value>The IP address.</value>
        public virtual string IpAddress
        {
            // Not mapped, so it is computed from IpAddressNum each time and never stored.
            get
            {
                return Utilities.GetStandardIP(_ipAddressNum);
            }
        }

        [Property(NotNull = true, Access = "property", Index = "IDX_SESSION_IPN", Column="IpAddressNum")]
        public virtual long IpAddressNum
        {
            get { return _ipAddressNum; }
            set { _ipAddressNum = value; }
        }

        [Property(NotNull = true, Access = "property", Index = "IDX_SESSION_UID", Column="UniqueId")]
        public virtual long UniqueId
        {
            get { return _uniqueId; }
            set { _uniqueId = value; }
        }

        [Property(NotNull = true, Access = "property", Column = "ListenersBegin")]
        public virtual int ListenersBegin
        {
            get { return _listenersBegin; }
            set { _listenersBegin = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "ListenersEnd")]
        public virtual Nullable<int> ListenersEnd
        {
            get { return _listenersEnd; }
            set { _listenersEnd = value; }
        }

        #endregion

        #region Player
        /// <summary>
        /// Cascade All makes saving or deleting a session apply to its PlayerTag as well. The
        /// player is loaded lazily through a proxy.
        /// </summary>
        [ManyToOne(Access = "property", Column = "AgentId", NotNull = false, Lazy = Laziness.Proxy, Cascade = CascadeStyle.All, Index = "IDX_SESSION_PLAYER")]
        public virtual PlayerTag Player
        {
            get { return _player; }
            set { _player = value; }
        }
        #endregion

        #region Media
        [ManyToOne(Access = "property", Column = "MediaId", Cascade = CascadeStyle.All, NotNull = false, Index = "IDX_MEDIAPLAY_MEDIA", ClassType = typeof(Media))]
        public virtual Media Media
        {
            get;
            set;
        }
        #endregion

        #region Session Caster Location Values

        /// <summary>
        /// The column holds 2 characters. CountryName and RegionName below have no mapping, so they
        /// are lost when a session is reloaded.
        /// </summary>
        [Property(NotNull = false, Access = "property", Index = "IDX_SESSION_COUNTRYCODE", Column="CountryCode", Length = 2)]
        public virtual string CountryCode
        {
            get;
            set;
        }

        public virtual string CountryName
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Index = "IDX_SESSION_CITYNAME", Column = "CityName", Length = 30)]
        public virtual string CityName
        {
            get
            {
                return this._cityName;
            }
            set
            {
                // Cuts the name down to the column length of 30, so a 35-character name keeps its
                // first 30 characters. Null passes through unchanged.
                if (value != null && value.Length > 30)
                {
                    this._cityName = value.Substring(0, 30);
                }
                else
                {
                    this._cityName = value;
                }
            }
        }

        public virtual string RegionName
        {
            get;
            set;
        }


        /// <summary>
        /// Longitude and Latitude are decimals and default to 0 when never set, so 0 is stored
        /// rather than null.
        /// </summary>
        [Property(NotNull = false, Access = "property", Index = "IDX_CITY_LONGITUDE", Column="Longitude")]
        public virtual decimal Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        [Property(NotNull = false, Access = "property", Index = "IDX_CITY_LATITUDE", Column="Latitude")]
        public virtual decimal Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        #endregion

        #region Referrer
        [Property(NotNull = false, Access = "property", Column="Referrer", Length=250)]
        public virtual string Referrer
        {
            get
            {
                return _referrer;
            }
            set
            {
                // Truncates to the 250-character column, in the same way as CityName.
                if (value != null && value.Length > 250)
                {
                    this._referrer = value.Substring(0, 250);
                }
                else
                {
                    this._referrer = value;
                }
            }
        }
        #endregion

        #region Session Datime/TimeSpent Values

        [Property(NotNull = true, Access = "property", Index = "IDX_SESSION_BEGIN", Column="BeginDate")]
        public virtual Nullable<DateTime> Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }


        [Property(NotNull = false, Access = "property", Index = "IDX_SESSION_END", Column="EndDate")]
        public virtual Nullable<DateTime> End
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// Stored on its own in the Seconds column and not computed from Begin and End. ToString
        /// prints this value, not TimeSpent.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column="Seconds")]
        public virtual long Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        [Property(NotNull = false, Access = "property", Column="BytesTransfered")]
        public virtual long BytesTransfered
        {
            get { return _bytesTransfered; }
            set { _bytesTransfered = value; }
        }

        public virtual ServerEventTypes Type
        {
            get
            {
                // Both times are checked first, so a session with Begin and End is ViewerFull.
                // Begin alone gives ViewerConnection, End alone gives ViewerDeconnection, and
                // neither gives Unknown.
                if (Begin != null && End != null)
                {
                    return ServerEventTypes.ViewerFull;
                }

                if (Begin != null)
                {
                    return ServerEventTypes.ViewerConnection;
                }

                if (End != null)
                {
                    return ServerEventTypes.ViewerDeconnection;
                }
                return ServerEventTypes.Unknown;
            }
        }
        #endregion

        #region Server
        [ManyToOne(Access = "property", Column = "StreamId", NotNull = false, Lazy = Laziness.Proxy, Index = "IDX_SESSION_STREAMID")]
        [XmlIgnore]
        public virtual Server Server
        {
            get { return _server; }
            set { _server = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Builds zero, one or two messages: one dated Begin from ServerSessionOnConnect, and one
        /// dated End from ServerSessionOnDisconnect. Each has a plain text and an HTML-encoded
        /// text, plus the country code and IP address.
        /// </summary>
        public virtual IList<FormattedServerMessage> Events
        {
            get
            {
                IList<FormattedServerMessage> fsm = new List<FormattedServerMessage>();
                // Missing country or city is shown as "Unknown", and a missing player is shown as
                // "Anonymous".
                string country = (this.CountryCode != null ? this.CountryCode : "Unknown");
                string city = (this.CityName != null ? this.CityName : "Unknown");
                // The location value falls back to an empty string instead of "Unknown".
                string locationHtml = (CountryCode != null ? CountryCode : "");
                string userName = "Anonymous";
                if (this.Player != null)
                {
                    userName = this.Player.FullName;
                }
                if (this.Begin != null)
                {
                    // In the HTML version, the country, city and user name are encoded with
                    // HttpUtility.HtmlEncode.
                    fsm.Add(new FormattedServerMessage(Begin.Value, string.Format(StringResources.ServerSessionOnConnect, country, city, userName), string.Format(StringResources.ServerSessionOnConnect, System.Web.HttpUtility.HtmlEncode(country), System.Web.HttpUtility.HtmlEncode(city), System.Web.HttpUtility.HtmlEncode(userName)), locationHtml, this.IpAddress));
                }
                if (this.End != null)
                {
                    // The disconnect message uses TimeSpent formatted in minutes and the byte
                    // count, and leaves out the user name.
                    fsm.Add(new FormattedServerMessage(this.End.Value, string.Format(StringResources.ServerSessionOnDisconnect,
                        country, city, Utilities.FormatTimeSpanMinute(this.TimeSpent), this.BytesTransfered), string.Format(StringResources.ServerSessionOnDisconnect,
                        System.Web.HttpUtility.HtmlEncode(country), System.Web.HttpUtility.HtmlEncode(city), Utilities.FormatTimeSpanMinute(this.TimeSpent), this.BytesTransfered), locationHtml, this.IpAddress));
                }
                return fsm;
            }
        }
        #endregion

        #region Misc

        /// <summary>
        /// Returns a time only for sessions that have a Begin. An open session measures up to now,
        /// so its value grows on each read.
        /// </summary>
        public virtual TimeSpan TimeSpent
        {
            get
            {
                switch(this.Type)
                {
                    case ServerEventTypes.ViewerConnection:
                        return DateTime.Now - (this.Begin.Value);
                    case ServerEventTypes.ViewerFull:
                        // For example, Begin 10:00 and End 10:45 give 45 minutes. A
                        // disconnect-only session falls through to zero.
                        return this.End.Value - (this.Begin.Value);
                }
                return new TimeSpan(0);
            }
        }

        public override string ToString()
        {
            // Dates are printed in UTC through ToUniversalTime. Tag is printed as null when there
            // is no player.
            switch (this.Type)
            {
                case ServerEventTypes.ViewerConnection:
                    return string.Format("_StreamingSession. IPAddress={0}, UniqueID={1}, Tag={2}, DateOn={3}, ListenersBegin={4}", this.IpAddress, this.UniqueId, (this.Player != null ? (object)this.Player.Tag : null), this.Begin.Value.ToUniversalTime(), this.ListenersBegin);
                case ServerEventTypes.ViewerDeconnection:
                    return string.Format("_StreamingSession. IPAddress={0}, UniqueID={1}, DateOff={2}, TimeSpent={3}, BytesRead={4}, ListenersBegin={5}", this.IpAddress, this.UniqueId, this.End.Value.ToUniversalTime(), this.Duration, this.BytesTransfered, this.ListenersBegin);
                case ServerEventTypes.ViewerFull:
                    return string.Format("_StreamingSession. IPAddress={0}, UniqueID={1}, Tag={2}, DateOn={3}, DateOff={4}, TimeSpent={5}, BytesRead={6}, ListenersBegin={7}", this.IpAddress, this.UniqueId, (this.Player != null ? (object)this.Player.Tag : null), this.Begin.Value.ToUniversalTime(), this.End.Value.ToUniversalTime(), this.Duration, this.BytesTransfered, this.ListenersBegin);
                default:
                    return "Unknown ServerSession";
            }
        }

        /// <summary>
        /// Serves as the identity key for ServerSessionCollection, as the sum of the hashes of
        /// UniqueId, IpAddressNum and, when set, Server. For example, UniqueId 5 and IpAddressNum
        /// 100 with no server give 105, because a long below 2^31 hashes to its own value.
        /// </summary>
        public virtual int GetSessionHashCode()
        {
            if (this.Server != null)
            {
                return this.UniqueId.GetHashCode() + this.IpAddressNum.GetHashCode() + this.Server.GetHashCode();
            }
            else
            {
                return this.UniqueId.GetHashCode() + this.IpAddressNum.GetHashCode();
            }
        }

        /// <summary>
        /// Copies from item only into fields of this session that are still empty: null for
        /// references and dates, 0 for numbers. Values already set here win. For example, a connect
        /// record without End merged with a disconnect record that has End and 1200 bytes gains
        /// both values and becomes ViewerFull. Media, location, referrer and listener counts are
        /// not copied. It returns this same instance.
        /// </summary>
        public virtual ServerSession Merge(ServerSession item)
        {
            if(this.Begin == null && item.Begin != null)
            {
                this.Begin = item.Begin;
            }

            if(this.Player == null && item.Player != null)
            {
                this.Player = item.Player;
            }

            if(this.BytesTransfered == 0 && item.BytesTransfered > 0)
            {
                this.BytesTransfered = item.BytesTransfered;
            }

            if(this.Duration == 0 && item.Duration > 0)
            {
                this.Duration = item.Duration;
            }

            if(this.End == null)
            {
                if(item.End != null)
                {
                    this.End = item.End;
                }
            }

            // Taking item's Id lets an in-memory session adopt the identifier of one that is
            // already persisted.
            if(this.Id == 0 && item.Id > 0)
            {
                this.Id = item.Id;
            }

            if(this.IpAddressNum == 0 && item.IpAddressNum > 0)
            {
                this.IpAddressNum = item.IpAddressNum;
            }

            if(this.Server == null && item.Server != null)
            {
                this.Server = item.Server;
            }

            if(this.UniqueId == 0 && item.UniqueId > 0)
            {
                this.UniqueId = item.UniqueId;
            }
            return this;
        }

        #endregion

        #endregion

        #region Public Methods
        public static int DeleteByServer(Server server, ISession session)
        {
            // The server's Id is written into the native delete, so a null server throws before
            // the query runs.
            ISQLQuery query = session.CreateSQLQuery(
                     "delete from STREAMSESSION where STREAMID=" + server.Id.ToString());

            if (NHibernateSessionManager.CanSetTimeout())
            {
                // NHibernate query timeouts are in seconds, so this allows 420 seconds, applied
                // only when the session manager reports that timeouts can be set.
                query.SetTimeout(420);
            }
            // Returns the number of session rows deleted.
            int res = query.ExecuteUpdate();
            return res; 
        }

        public static IList<ServerSession> GetAllByPeriod(DateTime from, DateTime to, Server server, ISession session)
        {
            // Matches one server's sessions whose Begin or End falls within from..to, with both
            // bounds inclusive. Unlike CountInRange, a session that starts before from and ends
            // after to is not returned.
            IList<ServerSession> sessions = session.CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.Eq("Server", server))
                .Add(Restrictions.Or(
                    Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)),
                    Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to))))
                .List<ServerSession>();
            return sessions;
        }

        public static IList<object> GetAllByPeriodBeginAndEnd(DateTime from, DateTime to, Server server, ISession session)
        {
            // Uses the given session, or the manager's current session when null is passed.
            ISession currentSession = session ?? NHibernateSessionManager.Instance.GetSession();
            StringBuilder hql = new StringBuilder();
            hql.Append("");
            IQuery query = currentSession.CreateQuery(hql.ToString());
            query.SetInt32("", 30).SetDateTime("", from).SetDateTime("", to).SetEntity("", server);
            IList<object> result = query.List<object>();
            return result;
        }

        /// <summary>
        /// Counts rows for the given servers that start in the range, end in the range, or span it.
        /// For example, with the range 10:00–11:00, a session from 09:00 to 12:00 counts through
        /// the third clause, but one from 09:00 to 09:30 does not. The list must be a
        /// List&lt;Server&gt; instance, or the cast throws InvalidCastException.
        /// </summary>
        public static int CountInRange(IList<Server> servers, DateTime from, DateTime to)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(ServerSession))
                .SetProjection(Projections.RowCount())
                .Add(Restrictions.In("Server", ((List<Server>)servers).ToArray()))
                .Add(Restrictions.Disjunction()
                    .Add(Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)))
                    .Add(Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to)))
                    .Add(Restrictions.And(Restrictions.Le("Begin", from), Restrictions.Ge("End", to))));
            object result = criteria.UniqueResult();
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Uses the same server and range filter as CountInRange, with a distinct-count projection
        /// in place of the row count.
        /// </summary>
        public static int CountInRangeUnique(IList<Server> servers, DateTime from, DateTime to)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(ServerSession))
                .SetProjection(Projections.CountDistinct(""))
                .Add(Restrictions.In("Server", ((List<Server>)servers).ToArray()))
                .Add(Restrictions.Disjunction()
                    .Add(Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)))
                    .Add(Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to)))
                    .Add(Restrictions.And(Restrictions.Le("Begin", from), Restrictions.Ge("End", to))));
            object result = criteria.UniqueResult();
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Gets both counts in one query. The unique result is an object array, so index 0 is the
        /// count and index 1 is the distinct count.
        /// </summary>
        public static int[] CountInRangeAndCountUnique(IList<Server> servers, DateTime from, DateTime to)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(ServerSession))
                .SetProjection(Projections.Count(""), Projections.CountDistinct(""))
                .Add(Restrictions.In("Server", ((List<Server>)servers).ToArray()))
                .Add(Restrictions.Disjunction()
                    .Add(Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)))
                    .Add(Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to)))
                    .Add(Restrictions.And(Restrictions.Le("Begin", from), Restrictions.Ge("End", to))));
            object result = criteria.UniqueResult();
            object[] values = result as object[];
            int[] counts = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Each value is turned into text and parsed, so any numeric type the driver
                // returns becomes an int.
                counts[i] = int.Parse(values[i].ToString());
            }
            return counts;
        }

        /// <summary>
        /// Orders by Begin descending (false means descending) and takes one row. It returns
        /// DateTime.MinValue when the servers have no sessions.
        /// </summary>
        public static DateTime GetLastSession(IList<Server> servers)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(ServerSession))
                .SetMaxResults(1)
                .Add(Restrictions.In("Server", ((List<Server>)servers).ToArray()))
                .AddOrder(new Order("Begin", false));
            ServerSession lastSession = criteria.UniqueResult<ServerSession>();
            return lastSession != null ? lastSession.Begin.Value : DateTime.MinValue;
        }

        public static int UpdatePeaks(ServerSession serverSession)
        {
            int res = 0;
            string hql = "";
            ISession session = NHibernateSessionManager.Instance.GetSession();
            // serverSession.Server must be set, because its Id is read while the parameters are
            // bound. The method returns the ExecuteUpdate row count.
            res = session.CreateQuery(hql).SetInt32("", serverSession.Id).SetInt32("", serverSession.Server.Id).ExecuteUpdate();
            return res;
        }
        #endregion

    }

    /// <summary>
    /// A typed list of sessions that folds duplicate reports into a single entry.
    /// </summary>
    public class ServerSessionCollection: System.Collections.CollectionBase
    {
        public ServerSessionCollection()
        {
        }

        /// <summary>
        /// Returns the new index when the item is appended. When the item is merged into an
        /// existing entry, it returns 1 whatever that entry's position, and the passed item is not
        /// stored.
        /// </summary>
        public int Add(ServerSession item)
        {
            ServerSession existingItem = this.FindByUniqueID(item);
            if (existingItem == null)
            {
                return this.List.Add(item);
            }
            else
            {
                existingItem.Merge(item);
                
                return 1;
            }
        }

        /// <summary>
        /// Returns how many sessions were offered, not how many were appended, because merged items
        /// are counted too.
        /// </summary>
        public int AddRange(ServerSessionCollection sessions)
        {
            foreach (ServerSession session in sessions)
            {
                this.Add(session);
            }
            return sessions.Count;
        }

        /// <summary>
        /// Insert and the indexer setter skip the duplicate check, so entries placed through them
        /// are not merged.
        /// </summary>
        public void Insert(int index, ServerSession item)
        {
            List.Insert(index, item);
        }

        public void Remove(ServerSession item)
        {
            List.Remove(item);
        }

        /// <summary>
        /// A linear scan that returns the first entry with an equal session hash, or null.
        /// </summary>
        public ServerSession FindByUniqueID(ServerSession sessionTemplate)
        {

            foreach (ServerSession s in this.List)
            {
                if (s.GetSessionHashCode() == sessionTemplate.GetSessionHashCode())
                {
                    return s;
                }
            }
            return null;
        }
        public bool Contains(ServerSession item)
        {
            return List.Contains(item);
        }

        public int IndexOf(ServerSession item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(ServerSession[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public ServerSession this[int index]
        {
            get { return (ServerSession)List[index]; }
            set { List[index] = value; }
        }

        public void Prune(DateTime from)
        {
            // Walks backward so that RemoveAt does not shift entries still to be visited.
            for (int i = this.List.Count - 1; i >= 0; i--)
            {
                ServerSession sess = (ServerSession)this.List[i];
                // Removes a session only when both Begin and End are before from. A comparison
                // with a null time is false, so open sessions and sessions missing Begin are kept.
                // For example, with from at 10:00, a session from 08:00 to 09:00 is removed, but
                // one from 08:00 to 10:30 is kept.
                if (sess.Begin < from)
                {
                    if (sess.End < from)
                    {
                        this.List.RemoveAt(i);
                    }
                }
            }
        }
    }
}
