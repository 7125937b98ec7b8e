/*
 * Maps each Database value to the NHibernate driver class name and the dialect type name that the
 * session commands pass to NHibernateSessionManager. Every SQL Server variant uses the SqlClient
 * driver, and only MySql5 uses the MySQL data driver. The custom dialects are named with
 * assembly-qualified strings so NHibernate can load them from BriveZo.Business.
 */
namespace BriveZo.Business.Core.Extensibility {
    using BriveZo.Core.Win;

    public static class BriveZoExtensions {
        #region Public Methods

        public static string GetDataBaseDriver(this Database projectFileType)
        {
            switch (projectFileType)
            {
                case Database.MsSqlLocal:
                    return @"NHibernate.Driver.SqlClientDriver";
                case Database.MsSqlRemote:
                    return @"NHibernate.Driver.SqlClientDriver";
                case Database.MsSql2000:
                    return @"NHibernate.Driver.SqlClientDriver";
                case Database.MsSql2005:
                    return @"NHibernate.Driver.SqlClientDriver";
                case Database.MsSql2008:
                    return @"NHibernate.Driver.SqlClientDriver";
                case Database.MySql5:
                    return @"NHibernate.Driver.MySqlDataDriver";
                // Values outside the listed members fall back to the SqlClient driver.
                default:
                    return @"NHibernate.Driver.SqlClientDriver";
            }
        }

        public static string GetDataBaseDialect(this Database projectFileType)
        {
            switch (projectFileType)
            {
                // Local, remote and 2000 SQL Server databases share the 2000 dialect, while 2005
                // and 2008 each get their own.
                case Database.MsSqlLocal:
                    return @"BriveZo.Business.Dialects.BriveZoMsSql2000Dialect, BriveZo.Business";
                case Database.MsSqlRemote:
                    return @"BriveZo.Business.Dialects.BriveZoMsSql2000Dialect, BriveZo.Business";
                case Database.MsSql2000:
                    return @"BriveZo.Business.Dialects.BriveZoMsSql2000Dialect, BriveZo.Business";
                case Database.MsSql2005:
                    return @"BriveZo.Business.Dialects.BriveZoMsSql2005Dialect, BriveZo.Business";
                case Database.MsSql2008:
                    return @"BriveZo.Business.Dialects.BriveZoMsSql2008Dialect, BriveZo.Business";
                case Database.MySql5:
                    return @"BriveZo.Business.Dialects.BriveZoMySqlDialect, BriveZo.Business";
                default:
                    // The fallback is NHibernate's own SQL Server Compact dialect, named without
                    // an assembly.
                    return @"NHibernate.Dialect.MsSqlCeDialect";
            }
        }

        #endregion
    }
}
