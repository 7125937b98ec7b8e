/*
 * Describes one filter entry that can be switched on or off, with a name, a group and an enabled
 * flag, and notifies listeners through EnabledChanged whenever the flag is assigned.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using BriveZo.Core.Win.Extensibility;

namespace BriveZo.Extensibility.Dashboard.Plugins
{
    [Serializable()]
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class FilterItem
    {
        public event EventHandler EnabledChanged;

        private bool _enabled;

        /// <summary>
        /// Leaves Enabled false, unlike the two-argument constructor, which enables the item.
        /// </summary>
        public FilterItem()
        {
        }

        public FilterItem(string name, string group)
        {
            Name = name;
            Group = group;
            _enabled = true;
        }

        public FilterItem(string name, string group, bool enabled)
        {
            Name = name;
            Group = group;
            _enabled = enabled;
        }

        [XmlAttribute]
        public bool Enabled
        {
            get { return _enabled; }
            set     
            {
                _enabled = value;
                // Runs on every assignment, even when the new value equals the old one.
                EnabledChanged.Raise(this, EventArgs.Empty);
            }
        }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Not serialized, so an item read back from XML through the parameterless constructor has
        /// a null Group.
        /// </summary>
        [XmlIgnore]
        public string Group { get; set; }

        public override string ToString()
        {
            // For example, name Cpu, group Servers and enabled give "Cpu,Servers,True".
            return string.Format("{0},{1},{2}", Name, Group, Enabled.ToString());
        }
    }
}
