// Stand-in for AgileComponents (not served), a plain Windows Forms control: the connection string of an Oracle database.
namespace AgileComponents.DataConnection
{
    public class OracleDataConnectionControl : DataConnectionControl
    {
        public OracleDataConnectionControl()
            : base("Password", "Data Source", "User Id", "Password")
        {
        }
    }
}
