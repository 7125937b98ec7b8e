/*
 * Maps a timed event of a media program to the ChannelEvent table through NHibernate mapping
 * attributes and offers static criteria queries that fetch events for one program or a set of
 * programs, optionally limited to a date window. Each query runs on the session passed in or, when
 * that is null, on the one from NHibernateSessionManager.Instance; the overloads without a session
 * simply pass null. FilterByPrecision and IsIncludedInPrecision keep only events whose importance
 * maps, in a caller-supplied dictionary, to a precision range that covers the requested precision.
 */
using System;
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;
using NHibernate.Criterion;
using NHibernate;
using BriveZo.Business.Domain.Base;




namespace BriveZo.Business.Domain
{
    /// <summary>
    /// Persisted entity whose mapped members are all virtual, which NHibernate needs in order to
    /// build proxies for lazy loading.
    /// </summary>
    [ClassAttribute(Table = "ChannelEvent")]
    public class ProgramEvent : DomainObject<ProgramEvent>
    {
        Importance _importance;
        DateTime? _begin;
        DateTime? _end;
        string _shortDescription;
        string _description;
        string _details;

        MediaProgram _program;

        public ProgramEvent()
        { 
        }

        [Property(NotNull = true, Access = "property", Column = "Importance")]
        public virtual Importance Importance
        {
            get {

                return _importance;
            }
            set {

                _importance = value;
            }
        }

        [Property(NotNull = true, Access = "property", Column = "BeginDate")]
        public virtual DateTime? Begin
        {
            get
            {
                return _begin;
            }
            set
            {
                _begin = value;
            }
        }

        /// <summary>
        /// End is the only date mapped as optional, so an event may have just a start; the
        /// time-window queries below still match such events through Begin.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "EndDate")]
        public virtual DateTime? End
        {
            get
            {
                return _end;
            }
            set
            {
                _end = value;
            }
        }

        /// <summary>
        /// Mapped with a length of 50, while Description and Details allow 200 characters.
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "ShortDescription", Length = 50)]
        public virtual string ShortDescription
        {
            get
            {
                return _shortDescription;
            }
            set
            {
                _shortDescription = value;
            }
        }

        [Property(NotNull = false, Access = "property", Column = "Description", Length = 200)]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        [Property(NotNull = false, Access = "property", Column = "Details", Length = 200)]
        public virtual string Details
        {
            get
            {
                return _details;
            }
            set
            {
                _details = value;
            }
        }

        /// <summary>
        /// The owning program is stored in the ChannelId column and fetched with a join, so loading
        /// an event brings its program in the same query.
        /// </summary>
        [ManyToOne(Access = "property", Column = "ChannelId", NotNull = true, ClassType = typeof(MediaProgram), Fetch = NHibernate.Mapping.Attributes.FetchMode.Join)]
        public virtual MediaProgram Program
        {
            get
            {

                return _program;
            }
            set
            {

                _program = value;
            }
        }


        /// <summary>
        /// Returns all events of a program
        /// </summary>
        public static IList<ProgramEvent> GetByProgram(MediaProgram program, ISession hibernateSession)
        {
            IList<ProgramEvent> operationResult = null;

            ISession s = hibernateSession;
            // A null session falls back to the manager's session, which lets callers either share
            // a unit of work or ignore sessions entirely.
            if (s == null)
                s = NHibernateSessionManager.Instance.GetSession();

            // Eq on an association compares the program's identifier, so any instance with the
            // right id matches.
            operationResult = s.CreateCriteria(typeof(ProgramEvent))
                    .Add(Restrictions.Eq("Program", program))
                    .List<ProgramEvent>();
            return operationResult;

        }

        /// <summary>
        /// Returns all events of a program
        /// </summary>
        public static IList<ProgramEvent> GetByProgram(MediaProgram program)
        {

            return GetByProgram(program, null);

        }



        /// <summary>
        /// Retrieves events of a program between given dates
        /// </summary>
        /// <param name="program">Program for which events will be retrieved</param>
        /// <param name="from">From date</param>
        /// <param name="to">To date</param>
        public static IList<ProgramEvent> GetByProgramInTime(MediaProgram program, DateTime from, DateTime to, ISession hibernateSession)
        {
            IList<ProgramEvent> operationResult = null;

            ISession s = hibernateSession;
            if (s == null)
                s = NHibernateSessionManager.Instance.GetSession();

            // An event matches when its Begin or its End falls inside the inclusive window.
            // Example: window 10:00–12:00; an event 09:00–10:30 matches through End, an event
            // starting 11:00 with no End matches through Begin, and an event 09:00–13:00 matches
            // neither branch and is not returned.
            operationResult = s.CreateCriteria(typeof(ProgramEvent))
                    .Add(Restrictions.Eq("Program", program))
                    .Add(Restrictions.Or(Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)),
                                         Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to))))
                    .List<ProgramEvent>();
            return operationResult;
        }

        public static IList<ProgramEvent> GetByProgramInTime(MediaProgram program, DateTime from, DateTime to)
        {

            return GetByProgramInTime(program, from, to, null);

        }

        /// <summary>
        /// Retrieves events of several programs between given dates
        /// </summary>
        /// <param name="programs">Programs for which events will be retrieved</param>
        /// <param name="from">From date</param>
        /// <param name="to">To date</param>
        public static IList<ProgramEvent> GetByProgramsInTime(IList<MediaProgram> programs, DateTime from, DateTime to, ISession hibernateSession)
        {
            IList<ProgramEvent> operationResult = null;

            ISession s = hibernateSession;
            if (s == null)
                s = NHibernateSessionManager.Instance.GetSession();

            operationResult = s.CreateCriteria(typeof(ProgramEvent))
                    .Add(Restrictions.In("Program", GetObjects(programs)))
                    .Add(Restrictions.Or(Restrictions.And(Restrictions.Ge("Begin", from), Restrictions.Le("Begin", to)),
                                         Restrictions.And(Restrictions.Ge("End", from), Restrictions.Le("End", to))))
                    .List<ProgramEvent>();
            return operationResult;
        }

        public static IList<ProgramEvent> GetByProgramsInTime(IList<MediaProgram> programs, DateTime from, DateTime to)
        {

            return GetByProgramsInTime(programs, from, to, null);

        }

        /// <summary>
        /// Copies a typed list into a plain object array for use with Restrictions.In; a null list
        /// throws on Count.
        /// </summary>
        private static object[] GetObjects<T>(IList<T> objects)
        {

            object[] retArray = new object[objects.Count];

            for (int i = 0; i < objects.Count; i++)
                retArray[i] = objects[i];

            return retArray;
        }

        public static IList<ProgramEvent> FilterByPrecision(IEnumerable<ProgramEvent> programEvents, HistoryPrecision precision, Dictionary<Importance, HistoryPrecision[]> periods)
        {
            // Copying into a new List leaves the caller's sequence untouched, and FindAll keeps
            // the original order.
            List<ProgramEvent> events = new List<ProgramEvent>(programEvents);

            return events.FindAll(delegate(ProgramEvent evt) { return evt.IsIncludedInPrecision(periods, precision); });

        }

        public virtual bool IsIncludedInPrecision(Dictionary<Importance, HistoryPrecision[]> periods, HistoryPrecision precision)
        {
            // The dictionary must hold an entry for this event's Importance with at least two
            // elements, otherwise the lookup throws KeyNotFoundException or
            // IndexOutOfRangeException. Element 0 is the upper and element 1 the lower bound in
            // the enum's numeric order, so with bounds 5 and 2 the precisions 2 through 5 are
            // included.
            HistoryPrecision min = periods[Importance][0];
            HistoryPrecision max = periods[Importance][1];

            // precision is between min and max (if equal, it's included)
            return precision <= min && !(precision < max);

        }

    }

}
