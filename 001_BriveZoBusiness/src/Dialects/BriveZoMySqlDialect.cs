/*
 * Registers HQL concat for MySQL so that it renders as MySQL's own concat function, typed as
 * string.
 */
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;
using NHibernate.Type;

namespace BriveZo.Business.Dialects
{
    public class BriveZoMySqlDialect : MySQLDialect
    {
        public BriveZoMySqlDialect()
        {
            RegisterFunction("concat", new SQLFunctionTemplate(NHibernateUtil.String, "concat"));
        }  
    }
}
