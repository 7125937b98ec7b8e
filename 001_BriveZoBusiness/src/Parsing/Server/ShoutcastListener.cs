using System.Xml.Serialization;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing.Server
{
    /// <summary>A listener as a Shoutcast server lists it in its XML statistics</summary>
    [XmlType("LISTENER")]
    public class ShoutcastListener : IListener
    {
        [XmlElement("HOSTNAME")]
        public string IpAddress { get; set; }

        [XmlElement("USERAGENT")]
        public string UserAgent { get; set; }

        [XmlElement("CONNECTTIME")]
        public string ConnectTime { get; set; }

        [XmlIgnore]
        public UserLocation Location { get; set; }

        [XmlIgnore]
        public PlayerDef Player { get; set; }
    }
}
