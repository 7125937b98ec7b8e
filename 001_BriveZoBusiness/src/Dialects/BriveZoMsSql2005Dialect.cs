/*
 * Registers the HQL function concat for SQL Server 2005 so that it renders as dbo.JoinStr with a
 * string result type.
 */
namespace BriveZo.Business.Dialects
{
    using NHibernate;
    using NHibernate.Dialect;
    using NHibernate.Dialect.Function;
    using NHibernate.Type;

    public class BriveZoMsSql2005Dialect : MsSql2005Dialect
    {
        public BriveZoMsSql2005Dialect()
        {
            RegisterFunction("concat", new VarArgsSQLFunction(NHibernateUtil.String, "dbo.JoinStr(", ",", ")"));
        }
    }
}
