/*
 * Contract every dashboard plug-in view implements: the host assigns DashBoard and Filters, the
 * plug-in supplies its control, name and context menu, and layout arrives as name/value
 * LayoutProperty pairs, either one at a time or as a whole set.
 */
using System.Collections.Generic;
using System.Windows.Forms; 
using System.Reflection;
using BriveZo.Core.Win.Presentation;

namespace BriveZo.Extensibility.Dashboard.Plugins
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public interface IDashBoardPlugIn : IView
    {
        IDashBoardContainer DashBoard { get; set; }
         IEnumerable<Filter> Filters { get; set; }

        IEnumerable<LayoutProperty> LayoutProperties { get; }
        Control PlugInControl { get; }
        string PlugInName { get; }

        ContextMenuStrip CreateContextualMenu();
        void Render();
        void SetLayoutProperty(string name, string value);
        void SetLayoutProperties(IEnumerable<LayoutProperty> layoutProperties);
        string GetStateData();
        void ApplyFilters(IList<Filter> filters);
        bool isStreamFilterable(); 
    }

}
