/*
 * Holds the service's connection string, dialect, connection driver, log folder and an IsNew flag.
 * It turns the whole object into XML text and back with XmlSerializer, so the settings can be
 * stored as one string and rebuilt later.
 */
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace BriveZo.Business.Domain
{
    public class ServiceConfiguration
    {
        #region Variables

        private string _connectionString;
        private bool _isNew;
        private string _logDirectory;
        private string _dialect;
        private string _connectionDriver;

        #endregion Variables

        public ServiceConfiguration()
        {
        }

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        public string LogDirectory
        {
            get 
            {
                // Lazy default: until a value is set, the first read fills in a Logs folder beside
                // the executing assembly, joined with a literal backslash.
                if (_logDirectory == null)
                {
                    _logDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\Logs";
                }
                return _logDirectory; 
            }
            set { _logDirectory = value; }
        }

        public string Dialect
        {
            get { return _dialect; }
            set { _dialect = value; }
        }

        public string ConnectionDriver
        {
            get { return _connectionDriver; }
            set { _connectionDriver = value; }
        }

        #endregion Properties

        /// <summary>
        /// XmlSerializer writes every public read/write property, so reading LogDirectory here puts
        /// the derived default path into the XML even if it was never set.
        /// </summary>
        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ServiceConfiguration));
            StringWriter stringWriter = new StringWriter();
            serializer.Serialize(stringWriter, this);
            return stringWriter.GetStringBuilder().ToString();
        }
        /// <summary>
        /// Relies on the public parameterless constructor. Malformed XML makes XmlSerializer throw
        /// InvalidOperationException, and a null string makes the StringReader constructor throw
        /// ArgumentNullException.
        /// </summary>
        public static ServiceConfiguration Deserialize(string configContent)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ServiceConfiguration));
            StringReader reader = new StringReader(configContent);
            return (ServiceConfiguration)serializer.Deserialize(reader);
        }

    }
}
