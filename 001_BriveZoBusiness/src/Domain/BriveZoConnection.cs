/*
 * Describes a named database connection and converts it to and from one pipe-separated line of the
 * form Name|Database|ConnectionString.
 */
using System;
using BriveZo.Core.Win;

namespace BriveZo.Business.Domain
{
    [Serializable]
    public class BriveZoConnection
    {
        public BriveZoConnection()
        {
        }

        public Database Database { get; set; }
        public String ConnectionString { get; set; }
        public String Name { get; set; }
        public Boolean Available { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public string ToConfigString()
        {
            return string.Format(@"{0}|{1}|{2}", Name, Database.ToString(), ConnectionString);
        }

        public static BriveZoConnection FromString(string connectionString)
        {
            var csc = new BriveZoConnection();
            csc.Name = connectionString.Split('|')[0];
            // Fields are read by position, so the name and the connection string must not contain
            // '|'. An unknown database name makes Enum.Parse throw, and fewer than three fields
            // throw an index error.
            csc.Database = (Database)Enum.Parse(typeof (Database), connectionString.Split('|')[1]);
            csc.ConnectionString = connectionString.Split('|')[2];
            return csc;
        }
    }
}
