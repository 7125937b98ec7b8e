// Stand-in for AgileComponents (not served), a plain Windows Forms control: the connection string of a MySQL / MariaDB database.
namespace AgileComponents.DataConnection
{
    public class MySqlDataConnectionControl : DataConnectionControl
    {
        public MySqlDataConnectionControl()
            : base("Pwd", "Server", "Port", "Database", "Uid", "Pwd")
        {
        }
    }
}
