/*
 * Helpers that end an NHibernate session: they roll back an active transaction, then close or
 * disconnect the session and dispose it. Both steps return early on a null session, and because
 * these are extension methods they can be called on a null reference.
 */
namespace BriveZo.Business.Core.Extensibility {
    using NHibernate;

    public static class NhibernateExtensions {
        #region Public Methods
        public static void RollBackActiveTransaction(this ISession session) {
            if ((session != null) && (session.Transaction != null) && session.Transaction.IsActive) {
                session.Transaction.Rollback();
            }
        }

        public static void RollBackActiveTransactionAndDispose(this ISession session) {
            RollBackActiveTransaction(session);

            session.Terminate();
        }

        public static void Terminate(this ISession session) {
            if (session == null) {
                return;
            }

            if (session.IsOpen) {
                session.Close();
            }
            else if (session.IsConnected) {
                session.Disconnect();
            }
            session.Dispose();
        }

        #endregion
    }
}
