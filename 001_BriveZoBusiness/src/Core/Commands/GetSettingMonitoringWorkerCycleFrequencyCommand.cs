/*
 * Reads the monitoring worker cycle frequency setting, whose name comes from the resources, and
 * falls back to a new unsaved setting with the value "30" when none is stored. One factory
 * overload uses the plain lookup, and the other hands a caller-supplied NHibernate session to the
 * lookup. Either path leaves a non-null Result after a successful run.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;
    using NHibernate;

    public sealed class GetSettingMonitoringWorkerCycleFrequencyCommand : Command<DatabaseSetting> {

        /// <summary>
        /// Fallback value used when the setting is missing, kept as text to match the stored
        /// setting value.
        /// </summary>
        public const string DefaultValue = "30";
        /// <summary>
        /// Optional session; null selects the lookup without an explicit session.
        /// </summary>
        private ISession m_NHibernateSession;

        
        #region Constructors

        private GetSettingMonitoringWorkerCycleFrequencyCommand() {}

        private GetSettingMonitoringWorkerCycleFrequencyCommand(ISession nHibernateSession) {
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
        /// Creates an instance of <see cref="GetSettingMonitoringWorkerCycleFrequencyCommand" />.
        /// </summary>
        public static GetSettingMonitoringWorkerCycleFrequencyCommand Create() {
            return new GetSettingMonitoringWorkerCycleFrequencyCommand();
        }

        /// <summary>
        /// Creates an instance of <see cref="GetSettingMonitoringWorkerCycleFrequencyCommand" /> with the specified NHibernate session
        /// </summary>
        public static GetSettingMonitoringWorkerCycleFrequencyCommand Create(ISession nHibernateSession) {
            // Passing null here gives the same behaviour as the parameterless Create.
            return new GetSettingMonitoringWorkerCycleFrequencyCommand(nHibernateSession);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            // Both branches use the same fallback; only the GetByName overload differs.
            if (GetNHibernateSession() == null) {
                Result = DatabaseSetting.GetByName(Resources.DatabaseCommandMonitoringWorkerCycleFrequencyName) ?? new DatabaseSetting(Resources.DatabaseCommandMonitoringWorkerCycleFrequencyName, DefaultValue);
                return;
            }

            Result = DatabaseSetting.GetByName(Resources.DatabaseCommandMonitoringWorkerCycleFrequencyName, GetNHibernateSession()) ?? new DatabaseSetting(Resources.DatabaseCommandMonitoringWorkerCycleFrequencyName, DefaultValue);
        }

        protected override void OnExecutionError(Exception exception) {
            // Logs a literal message containing the exception text, together with the exception.
            LogError(string.Format(@"Error occurred while retrieving MonitoringWorkerCycleFrequency '{0}'.", exception.Message), exception);
        }

        #endregion
    }
}
