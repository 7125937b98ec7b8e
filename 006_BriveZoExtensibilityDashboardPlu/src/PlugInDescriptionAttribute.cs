/*
 * Attribute that carries an optional description and image for a plug-in class.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms; 

namespace BriveZo.Extensibility.Dashboard.Plugins
{
   [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public class PlugInDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Both shorter constructors chain to the two-argument one, so any value not given stays
        /// null.
        /// </summary>
        public PlugInDescriptionAttribute() : this(null, null) { }
        public PlugInDescriptionAttribute(string description) : this(description, null) { }
        public PlugInDescriptionAttribute(string description, Image image)
        {
            Description = description;
            Image = image;
        }

        public string Description { get; set; }
        public Image Image { get; set; } 
    }
}
