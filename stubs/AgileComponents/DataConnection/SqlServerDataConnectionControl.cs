// Stand-in for AgileComponents (not served), a plain Windows Forms control: the connection string of a SQL Server database.
namespace AgileComponents.DataConnection
{
    public class SqlServerDataConnectionControl : DataConnectionControl
    {
        public SqlServerDataConnectionControl()
            : base("Password", "Data Source", "Initial Catalog", "Integrated Security", "User ID", "Password")
        {
        }
    }
}
