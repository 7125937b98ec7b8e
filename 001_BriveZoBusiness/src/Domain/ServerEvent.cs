/*
 * Stores server-level events (a type, an optional message, a numeric IP address, a start time and
 * the owning server) in the StreamEvent table through NHibernate attribute mapping, and groups
 * them with viewer sessions for display over a time span. Every constructor sets Begin to local
 * DateTime.Now, so an event is dated when it is built rather than when it is saved.
 * ServerEventListPair keeps a ServerSessionCollection and a list of ServerEvent side by side.
 * TotalCount adds the two sizes, and MinDate and MaxDate scan both lists, starting from the
 * current time. DeleteByServer removes a server's StreamEvent rows with a native SQL statement, on
 * the manager's current session when none is passed.
 */
using System;
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;
using BriveZo.Business.Domain.Base;
using NHibernate;
using System.Xml.Serialization;

namespace BriveZo.Business.Domain
{
    [Class(Table="StreamEvent")]
    public class ServerEvent : DomainObject<ServerEvent>, IServerEvent
    {
        #region Private Member Variables

        /// <summary>
        /// Set only by the four-argument constructor or the property. Because a long defaults to 0
        /// and the column is NotNull, an event built without an address is saved with 0.
        /// </summary>
        private long _ipAddressNum;
        /// <summary>
        /// Nullable to match the nullable column, although each constructor fills it.
        /// </summary>
        private DateTime? _begin; // date begin
        private Server _server;
        private ServerEventTypes _type;
        private string _message;

        #endregion

        #region Constructors

        /// <summary>
        /// NHibernate needs a parameterless constructor to build loaded entities. Until Type is
        /// assigned, it reads Unknown.
        /// </summary>
        public ServerEvent()
        {
            _type = ServerEventTypes.Unknown;
            _begin = DateTime.Now;
        }

        public ServerEvent(ServerEventTypes type)
        {
            _type = type;
            _begin = DateTime.Now;
        }

        public ServerEvent(ServerEventTypes type, string message)
        {
            _type = type;
            _message = message;
            _begin = DateTime.Now;
        }

        public ServerEvent(ServerEventTypes type, string message, string ipAddress)
        {
            _type = type;
            _message = message;
            // The text address is converted once here, so only the numeric form is kept and
            // persisted.
            _ipAddressNum = Utilities.GetNumericIP(ipAddress);
            _begin = DateTime.Now;
        }
        #endregion

        #region Public Properties

        #region Identifier(s)
        [Property(NotNull = true, Access = "property", Index = "IDX_SESSION_IPN", Column="IpAddressNum")]
        public virtual long IpAddressNum
        {
            get { return _ipAddressNum; }
            set { _ipAddressNum = value; }
        }
        #endregion

        #region Session Datime/TimeSpent Values

        [Property(NotNull = false, Access = "property", Column="BeginDate")]
        public virtual Nullable<DateTime> Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        #endregion

        #region Server
        /// <summary>
        /// Loaded lazily through a proxy. XmlIgnore keeps the server out of XML serialization, so a
        /// serialized event carries no server.
        /// </summary>
        [ManyToOne(Access = "property", Column = "ServerId", NotNull = false, Lazy = Laziness.Proxy, Index = "IDX_SERVEREVENT_SERVERID")]
        [XmlIgnore]
        public virtual Server Server
        {
            get { return _server; }
            set { _server = value; }
        }
        #endregion

        #region Type

        [Property(NotNull = true, Access = "property", Column="ServerEventType")]
        public virtual ServerEventTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion

        [Property(NotNull = false, Access = "property", Column="Message")]
        public virtual string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        #endregion

        #region Public Methods
        public static int DeleteByServer(Server server)
        {
            // Uses the session held by NHibernateSessionManager.Instance, so it joins whatever
            // unit of work that manager currently tracks.
            return ServerEvent.DeleteByServer(server, NHibernateSessionManager.Instance.GetSession());
        }
        public static int DeleteByServer(Server server, ISession session)
        {
            // The server's Id is written straight into the statement, so a null server throws
            // NullReferenceException before any query runs.
            ISQLQuery query = session.CreateSQLQuery(
                     "delete from StreamEvent where ServerId=" + server.Id.ToString());

            // Returns the number of rows deleted, which is 0 when the server has no events.
            int res = query.ExecuteUpdate();
            return res;
        }
        #endregion

    }

    /// <summary>
    /// Holds sessions and events together so callers can count them and find the time span they
    /// cover.
    /// </summary>
    public class ServerEventListPair
    {
        #region Members
        private ServerSessionCollection _sessions;
        private IList<ServerEvent> _events;
        #endregion


        public ServerEventListPair()
        {
            // Both collections start empty, so TotalCount, MinDate and MaxDate work before any
            // setter is called. Setting either one to null makes all three throw.
            _sessions = new ServerSessionCollection();
            _events = new List<ServerEvent>();
        }

        public int TotalCount
        {
            get
            {
                // Sessions merged by ServerSessionCollection.Add count once here, so a connect and
                // a disconnect report for the same viewer add 1, not 2.
                return _sessions.Count + _events.Count;
            }
        }

        public ServerSessionCollection Sessions
        {
            get { return _sessions; }
            set { _sessions = value; }
        }

        public IList<ServerEvent> Events
        {
            get { return _events; }
            set { _events = value; }
        }

        public DateTime MaxDate
        {
            get
            {
                // Starts at the current time, so the result is never earlier than now and empty
                // lists return now. For example, events at 10:00 and 11:00 read at 12:00 give
                // 12:00.
                DateTime _maxDate = DateTime.Now;
                foreach (ServerEvent serverEvent in _events)
                {
                    // A null Begin is skipped, so an event with no date never moves the bound.
                    if (serverEvent.Begin != null)
                    {
                        if (serverEvent.Begin > _maxDate)
                        {
                            _maxDate = serverEvent.Begin.Value;
                        }
                    }
                }
                // A session contributes both its Begin and its End, so a session ending after its
                // start extends the range by its end time.
                foreach (ServerSession serverSession in _sessions)
                {
                    if (serverSession.Begin != null)
                    {
                        if (serverSession.Begin > _maxDate)
                        {
                            _maxDate = serverSession.Begin.Value;
                        }
                    }
                    if (serverSession.End != null)
                    {
                        if (serverSession.End > _maxDate)
                        {
                            _maxDate = serverSession.End.Value;
                        }
                    }
                }
                return _maxDate;
            }
        }
        public DateTime MinDate
        {
            get
            {
                // Starts at the current time, so the result is never later than now. For example,
                // a session from 09:00 to 09:30 and an event at 10:00 give 09:00.
                DateTime _minDate = DateTime.Now;
                foreach (ServerEvent serverEvent in _events)
                {
                    if (serverEvent.Begin != null)
                    {
                        if (serverEvent.Begin < _minDate)
                        {
                            _minDate = serverEvent.Begin.Value;
                        }
                    }
                }
                foreach (ServerSession serverSession in _sessions)
                {
                    if (serverSession.Begin != null)
                    {
                        if (serverSession.Begin < _minDate)
                        {
                            _minDate = serverSession.Begin.Value;
                        }
                    }
                    // End is checked as well, which matters only for a session that has an End but
                    // no Begin.
                    if (serverSession.End != null)
                    {
                        if (serverSession.End < _minDate)
                        {
                            _minDate = serverSession.End.Value;
                        }
                    }
                }
                return _minDate;
            }
        }
    }
}
