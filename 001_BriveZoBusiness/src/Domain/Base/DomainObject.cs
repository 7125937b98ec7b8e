/*
 * Gives each mapped entity type T an integer Id from NHibernate's hilo generator and a set of
 * static load, save, update, delete and evict helpers. Every helper takes an optional session and
 * falls back to NHibernateSessionManager's current session when given null. Callers inside their
 * own unit of work can therefore pass a session, while everyone else shares the manager's. The
 * helpers only register changes with the session; rows are written when that session is flushed.
 */
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace BriveZo.Business.Domain.Base
{
    public class DomainObject<T>
    {
        private int _id;

        /// <summary>
        /// The hilo generator assigns Id at Save time, before any insert is flushed.
        /// </summary>
        [Id(0, Name = "Id", Access = "property", Type = "int")]
        [Generator(1, Class = "hilo")]
        public virtual int Id
        {
            get { return _id;  }
            set { _id = value;  }
        }

        #region Instance

        public static T GetById(int id, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            // Matches the property named by Resources.IdField; UniqueResult yields null when no
            // row matches and throws when more than one does.
            T obj = session.CreateCriteria(typeof(T))
                .Add(Restrictions.Eq(BriveZo.Core.Win.Resources.IdField, id)).UniqueResult<T>();
            return obj;
        }

        public static T GetById(int id)
        {
            return GetById(id, null);
        }
        
        public static void Update(T domainObject, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.Update(domainObject);
        }
        public static void Update(T domainObject)
        {
            Update(domainObject, null);
        }

        public static void SaveOrUpdate(T domainObject, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.SaveOrUpdate(domainObject);
        }
        public static void SaveOrUpdate(T domainObject)
        {
            SaveOrUpdate(domainObject, null);
        }

        public static void Save(T domainObject, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.Save(domainObject);
        }
        public static void Save(T domainObject)
        {
            Save(domainObject, null);
        }

        public static void Delete(T domainObject, ISession nhibernateSession)
        {
            ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.Delete(domainObject);
        }
        public static void Delete(T domainObject)
        {
            Delete(domainObject, null);
        }

        /// <summary>
        /// Eviction detaches the object, so that session no longer tracks later changes to it.
        /// </summary>
        public static void Evict(T domainObject, ISession nhibernateSession)
        {
        	ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            session.Evict(domainObject);
        }
        public static void Evict(T domainObject)
        {
            Evict(domainObject, null);
        }

        /// <summary>
        /// Loads every row of T, with no ordering or paging.
        /// </summary>
        public static IList<T> GetAll(ISession nhibernateSession)
        {
        	ISession session = nhibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            IList<T> result = session.CreateCriteria(typeof(T)).List<T>();
            return result;
        }
        public static IList<T> GetAll()
        {
            return GetAll(null);
        }
        /// <summary>
        /// Flush and Clear always act on the manager's session, never on a session passed to the
        /// other helpers.
        /// </summary>
        public static void Flush()
        {
            NHibernateSessionManager.Instance.GetSession().Flush();
        }
        public static void Clear()
        {
            NHibernateSessionManager.Instance.GetSession().Clear();
        }

        #endregion

    }
}
