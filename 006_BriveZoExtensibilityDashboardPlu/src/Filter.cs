/*
 * Holds a named set of FilterItem objects and exposes them two ways: Items as a live list for
 * code, and FilterItems as an array that XmlSerializer reads and writes, because Items itself is
 * skipped by XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using BriveZo.Core.Win.Extensibility;

namespace BriveZo.Extensibility.Dashboard.Plugins
{

    [Serializable()]
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class Filter
    {
        private readonly List<FilterItem> _items;

        public Filter()
        {
            _items = new List<FilterItem>();
        }

        public Filter(string name, List<FilterItem> filterItems)
        {
            Name = name;
            // A non-null list is stored as is, not copied, so later changes the caller makes to it
            // show up in Items; null gives an empty list.
            _items = filterItems ?? new List<FilterItem>();
        }

        [XmlIgnore]
        public IList<FilterItem> Items
        {
            get { return _items; }
        }

        [XmlAttribute]
        public string Name { get; set; }


        [XmlArray("FilterItems", IsNullable = true)]
        public FilterItem[] FilterItems
        {
            get { return Items.ToArray();}
            set
            {
                // Clearing first makes an assignment replace the items rather than append to them;
                // a null array leaves the filter empty.
                Items.Clear();
                if (value == null) return;
                foreach (FilterItem item in value)
                {
                    Items.Add(item);
                }
            }
        }
    }
}
