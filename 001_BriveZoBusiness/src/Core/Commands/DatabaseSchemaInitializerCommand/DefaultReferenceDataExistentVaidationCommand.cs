namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using NHibernate;
    using NHibernate.Criterion;

    /// <summary>Valid when the database has its schema and holds countries and players</summary>
    public sealed class DefaultReferenceDataExistentVaidationCommand : Command<ValidityState> {
        #region Constructors
        private DefaultReferenceDataExistentVaidationCommand() { }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an instance of <see cref="DefaultReferenceDataExistentVaidationCommand" />.
        /// </summary>
        public static DefaultReferenceDataExistentVaidationCommand Create() {
            return new DefaultReferenceDataExistentVaidationCommand();
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            Result = ValidityState.Invalid;
            ISession session = NHibernateSessionManager.Instance.GetSession();
            if (Count(session, typeof(Country)) > 0 && Count(session, typeof(Player)) > 0) {
                Result = ValidityState.Valid;
            }
        }

        protected override void OnExecutionError(Exception exception) {
            Result = ValidityState.Invalid;
        }
        #endregion

        private static int Count(ISession session, Type type) {
            return Convert.ToInt32(session.CreateCriteria(type).SetProjection(Projections.RowCount()).UniqueResult());
        }
    }
}
