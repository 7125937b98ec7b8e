/*
 * Name/value string pair describing one layout setting of a plug-in.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace BriveZo.Extensibility.Dashboard.Plugins
{

    [Serializable()]
	[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public sealed class LayoutProperty
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading.
        /// </summary>
        public LayoutProperty()
        {
        }

        public LayoutProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }
       
        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            // Joins the two parts with a comma, so Width and 200 give "Width,200".
            return string.Format("{0},{1}", Name, Value);
        }
    }
}
