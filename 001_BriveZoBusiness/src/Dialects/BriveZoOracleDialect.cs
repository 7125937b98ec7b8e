/*
 * Registers HQL concat for Oracle 9i so that it renders as the database function
 * BRIVEZOCONCAT, typed as string.
 */
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;
using NHibernate.Type;

namespace BriveZo.Business.Dialects
{
    public class BriveZoOracleDialect : Oracle9iDialect
    {
        public BriveZoOracleDialect()
        {
            RegisterFunction("concat", new VarArgsSQLFunction(NHibernateUtil.String, "BRIVEZOCONCAT(", ",", ")"));
        }  
    }
}
