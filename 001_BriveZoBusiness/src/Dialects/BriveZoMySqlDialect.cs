/*
 * Registers HQL concat for MySQL so that it renders as MySQL's own concat function, typed as
 * string. Tables are created in utf8 so that wide rows (Channel's 168 VARCHAR(100) columns) stay under
 * the 65535-byte row limit where the database defaults to utf8mb4.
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
            RegisterFunction("concat", new StandardSQLFunction("concat", NHibernateUtil.String));
        }  

        public override string TableTypeString
        {
            get { return " DEFAULT CHARSET=utf8"; }
        }
    }
}
