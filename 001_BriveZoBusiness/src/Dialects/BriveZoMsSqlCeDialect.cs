/*
 * Uses the inherited SQL Server Compact dialect unchanged and registers no concat function here.
 */
using NHibernate;
using NHibernate.Dialect;

namespace BriveZo.Business.Dialects
{
    public class BriveZoMsSqlCeDialect : MsSqlCeDialect
    {
        public BriveZoMsSqlCeDialect()
        {
            
        }  
    }
}
