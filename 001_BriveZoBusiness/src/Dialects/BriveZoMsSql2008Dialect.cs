/*
 * Registers the HQL function concat for SQL Server 2008 so that it renders as dbo.JoinStr with a
 * string result type.
 */
namespace BriveZo.Business.Dialects
{
    using NHibernate;
    using NHibernate.Dialect;
    using NHibernate.Dialect.Function;
    using NHibernate.Type;

    public class BriveZoMsSql2008Dialect : MsSql2008Dialect
    {
        public BriveZoMsSql2008Dialect()
        {
            RegisterFunction("concat", new VarArgsSQLFunction(NHibernateUtil.String, "dbo.JoinStr(", ",", ")"));
        }
    }
}
