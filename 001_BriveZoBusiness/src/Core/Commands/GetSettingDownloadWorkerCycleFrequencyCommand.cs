/*
 * Reads the download worker cycle frequency setting, whose name comes from the resources, and
 * falls back to a new unsaved setting with the value "30" when none is stored. One factory
 * overload uses the plain lookup, and the other passes a caller-supplied NHibernate session to the
 * lookup. Either way, a successful run always leaves a non-null Result.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;
    using NHibernate;

    public sealed class GetSettingDownloadWorkerCycleFrequencyCommand : Command<DatabaseSetting> {

        /// <summary>
        /// Value returned when the setting is missing; it is a string because settings store their
        /// value as text.
        /// </summary>
        public const string DefaultValue = "30";
        /// <summary>
        /// Optional session; null selects the lookup without an explicit session.
        /// </summary>
        private ISession m_NHibernateSession;

        
        #region Constructors

        private GetSettingDownloadWorkerCycleFrequencyCommand() {}

        private GetSettingDownloadWorkerCycleFrequencyCommand(ISession nHibernateSession) {
            SetNHibernateSession(nHibernateSession);
        }

        #endregion

        #region Private Methods

        private ISession GetNHibernateSession() {
            return m_NHibernateSession;
        }

        private void SetNHibernateSession(ISession nHibernateSession) {
            m_NHibernateSession = nHibernateSession;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetSettingDownloadWorkerCycleFrequencyCommand" />.
        /// </summary>
        public static GetSettingDownloadWorkerCycleFrequencyCommand Create() {
            return new GetSettingDownloadWorkerCycleFrequencyCommand();
        }

        /// <summary>
        /// Creates an instance of <see cref="GetSettingDownloadWorkerCycleFrequencyCommand" /> with the specified NHibernate session
        /// </summary>
        public static GetSettingDownloadWorkerCycleFrequencyCommand Create(ISession nHibernateSession) {
            // Passing null here gives the same behaviour as Create().
            return new GetSettingDownloadWorkerCycleFrequencyCommand(nHibernateSession);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            // Both branches use the same fallback; the only difference is which GetByName overload
            // runs.
            if (GetNHibernateSession() == null) {
                Result = DatabaseSetting.GetByName(Resources.DatabaseCommandDownloadWorkerCycleFrequencyName) ?? new DatabaseSetting(Resources.DatabaseCommandDownloadWorkerCycleFrequencyName, DefaultValue);
                return;
            }

            Result = DatabaseSetting.GetByName(Resources.DatabaseCommandDownloadWorkerCycleFrequencyName, GetNHibernateSession()) ?? new DatabaseSetting(Resources.DatabaseCommandDownloadWorkerCycleFrequencyName, DefaultValue);
        }

        protected override void OnExecutionError(Exception exception) {
            // The message is a literal string, unlike the other setting commands, which format a
            // resource.
            LogError(string.Format(@"Error occurred while retrieving DownloadWorkerCycleFrequency '{0}'.", exception.Message), exception);
        }

        #endregion
    }
}
