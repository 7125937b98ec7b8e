/*
 * Stores named string settings as rows with an Id from the base hilo generator, a name and a value
 * of up to 8000 characters. Lookups take the first row with the given name, so duplicate names
 * never throw. The default-value variants return an unsaved object when no row exists.
 * SaveOrUpdate by name is the only path here that both writes and flushes in one call.
 */
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;

namespace BriveZo.Business.Domain
{
    [Class(Table = "DatabaseSetting")]
    public class DatabaseSetting : DomainObject<DatabaseSetting>
    {
        #region Member Variables

        public const string DatabaseVersion = "2.6.1.11";
        public const string DatabaseVersionKey = "DatabaseVersion";
        public const string ReferenceDataVersion = "2011.7.25.666";
        public const string ReferenceDataVersionKey = "DefinitionVersion";
        public const string LastVersionCheckKey = "LastVersionCheck";
        public const string CurrentVersionCheckKey = "CurrentVersionCheck";
        public const string WorkerTimeLoaderKey = "WorkerTimeLoader";
        public const string WorkerTimeMonitorKey = "WorkerTimeMonitor";
        public const string WorkerTimeParserKey = "WorkerTimeParser";
        public const string AdminPasswordKey = "adminpassword";
        public const string EnableCreateProfileOnLoginScreenKey = "EnableCreateProfileOnLoginScreen";
        public const string EmailBodyForForgotPasswordKey = "EmailBodyForForgotPassword";
        public const string EmailBodyForAccountExpiredKey = "EmailBodyForAccountExpired";

        private string _name;
        private string _value;

        #endregion
        #region Constructors

        public DatabaseSetting() { }

        /// <summary>
        /// Creates a transient setting; nothing is stored until it is saved through a session.
        /// </summary>
        public DatabaseSetting(string name, string theValue)
        {
            _name = name;
            _value = theValue;
        }

        #endregion

        #region Public Properties

        [Property(Access = "property", NotNull = true, Column="SettingName")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Property(Access = "property", NotNull = true, Column="SettingValue", Length=8000)]
        public virtual string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region Static Methods

        public static DatabaseSetting GetByName(string name)
        {
            return GetByName(name, null);
        }

        public static DatabaseSetting GetByName(string name, ISession nHibernateSession)
        {
            ISession session = nHibernateSession ?? NHibernateSessionManager.Instance.GetSession();
            // Uses List rather than UniqueResult, so several rows with one name yield whichever
            // comes first, in no guaranteed order.
            IList<DatabaseSetting> results = session.CreateCriteria(typeof(DatabaseSetting))
                .Add(Restrictions.Eq(BriveZo.Core.Win.Resources.NameField, name)).List<DatabaseSetting>();
            // Null when no row has this name.
            if (results.Count > 0)
            {
                return results[0];
            }
            return null;
        }

        public static DatabaseSetting GetByNameWithDefaultValue(string name, string defaultValue)
        {
            DatabaseSetting setting = GetByName(name);
            if (setting != null)
            {
                return setting;
            }
            else
            {
                // The default is wrapped in a new object that no session tracks; saving it is left
                // to the caller.
                return new DatabaseSetting(name, defaultValue);
            }
        }
        /// <summary>
        /// Same as above, but looks up through the given session, or through the shared one when
        /// null.
        /// </summary>
        public static DatabaseSetting GetByNameWithDefaultValue(string name, string defaultValue, ISession nHibernateSession)
        {
            DatabaseSetting setting = GetByName(name, nHibernateSession);
            if (setting != null)
            {
                return setting;
            }
            
            return new DatabaseSetting(name, defaultValue);
        }

        /// <summary>
        /// Always uses the shared session, updating the first row with this name or inserting a new
        /// one.
        /// </summary>
        public static DatabaseSetting SaveOrUpdate(string name, string value)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            DatabaseSetting existingSetting = null;

            IList<DatabaseSetting> results = session.CreateCriteria(typeof(DatabaseSetting))
                .Add(Restrictions.Eq(BriveZo.Core.Win.Resources.NameField, name)).List<DatabaseSetting>();
            if (results.Count > 0)
            {
                existingSetting = results[0];
            }

            if (existingSetting == null)
            {
                existingSetting = new DatabaseSetting(name, value);
                // Save gives the new row its hilo Id.
                session.Save(existingSetting);
            }
            else
            {
                existingSetting.Value = value;
                session.Update(existingSetting);
            }

            // Flushes at once so the value reaches the database before returning; this also writes
            // any other pending changes in the shared session.
            session.Flush();

            return existingSetting;
 
        }
        #endregion
    }
}
