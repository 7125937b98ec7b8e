/*
 * Provides a base Windows Forms control for dashboard plug-ins. It keeps a "Streams" filter with
 * one enabled/disabled item per dashboard server and redraws when an item is toggled or the model
 * changes. RenderPanel is the hub: it rebuilds the stream filter through InitializeFilters
 * whenever the item count differs from the server count, then sets Rendered. Rendered gates the
 * redraws triggered by EnabledChanged and ModelChange, so nothing redraws before the first
 * completed render. Both filter setters subscribe the toggle handler on every item and ask the
 * dashboard to rebuild this plug-in's context menu.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;
using BriveZo.Core.Win.Presentation;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Model;
using log4net;
using BriveZo.Dashboard.Model;

namespace BriveZo.Extensibility.Dashboard.Plugins
{
    public class BasePlugInPanel : UserControl, IDashBoardPlugIn, IView
    {
        /// <summary>
        /// Key for the stream filter inside Filters; the ServersFilter getter and InitializeFilters
        /// both look it up by this name.
        /// </summary>
        private const string ServersFilterName = "Streams";

        #region Constructors
        public BasePlugInPanel()
        {
            InitializeComponent();
            _filters = new List<Filter>();
        }
        #endregion

        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(BasePlugInPanel));

        #region Protected propertie
        protected Filter ServersFilter
        {
            get
            {
                // Yields the first filter with the stream name, or null when none has been built
                // yet.
                var toReturn =
                    Filters.Where(flt => flt.Name.Equals(ServersFilterName))
                    .FirstOrDefault();                    
                return toReturn;
            }
            set
            {
                if (value == null || string.IsNullOrEmpty(value.Name))
                {
                    return;
                }
                // Matches on value.Name rather than the stream name, so assigning a filter with
                // another name replaces that entry and leaves the stream filter in place.
                Filter oldFilter =
                    Filters.Where(flt => flt.Name.Equals(value.Name))
                        .FirstOrDefault();
                if (oldFilter != null)
                {
                    _filters.Remove(oldFilter);
                }
                foreach (var itm in value.FilterItems)
                {
                    // Removing before adding keeps at most one subscription per item, so
                    // reassigning the same items or items already subscribed in InitializeFilters
                    // does not double every redraw.
                    itm.EnabledChanged -= new EventHandler(FilterItem_EnabledChangedHandler);
                    itm.EnabledChanged += new EventHandler(FilterItem_EnabledChangedHandler);
                }
                _filters.Add(value);
                // DashBoard can still be unset before the plug-in is attached; otherwise the
                // context menu is rebuilt to show the new filter.
                if (DashBoard != null)
                {
                    DashBoard.CreateContextualMenuForPlugIn(this);
                }
            }
        }

        protected Boolean Rendered { get; set; }
        #endregion

        #region Protected functions

        protected virtual void FilterItem_EnabledChangedHandler(Object sender, EventArgs e)
        {
            // Rendered stays false until RenderPanel has finished once, so toggles made before the
            // first render do not trigger drawing.
            if (!Rendered)
            {
                return;
            }
            this.RenderPanel();
        }
        #endregion

        #region IView Members
        public virtual void ModelChange(Object sender, ModelChangeEventArgs e)
        {
            if (!Rendered)
            {
                return;
            }
            this.RenderPanel();
        }
        #endregion

        #region Plugin Panel Members

        private List<Filter> _filters;

        public virtual ContextMenuStrip CreateContextualMenu()
        {
            return null;
        }

        public virtual IDashBoardContainer DashBoard { get; set; }

        public IEnumerable<Filter> Filters
        {
            get
            {
                // Recreates the list on demand so Filters never returns null.
                return _filters ?? (_filters = new List<Filter>());
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // A null assignment is ignored and keeps the current filters; otherwise the
                // sequence is copied into a new list, while the filter objects themselves are
                // shared.
                _filters = new List<Filter>(value);
                foreach (var filter in value)
                {
                    foreach (var fltItm in filter.FilterItems)
                    {
                        fltItm.EnabledChanged -= new EventHandler(FilterItem_EnabledChangedHandler);
                        fltItm.EnabledChanged += new EventHandler(FilterItem_EnabledChangedHandler);
                    }
                }
                if (DashBoard != null)
                {
                    DashBoard.CreateContextualMenuForPlugIn(this);
                }
            }
        }

        /// <summary>
        /// The base panel has no layout settings; subclasses override this to have their settings
        /// written by GetStateData.
        /// </summary>
        public virtual IEnumerable<LayoutProperty> LayoutProperties => new List<LayoutProperty>();

        public Control PlugInControl => this;

        public String PlugInName
        {
            get
            {
                Type plugInType = this.GetType();
                // With inherit set to false, only an attribute on the concrete type counts; a
                // subclass without its own attribute gets an empty name.
                Object[] attributes = plugInType.GetCustomAttributes(typeof(PlugInDescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    return ((PlugInDescriptionAttribute)attributes[0]).Description;
                }
                return String.Empty;
            }
        }

        public void Render()
        {
            try
            {
                // Exceptions are logged and swallowed here only; callers of RenderPanel directly
                // still see them.
                this.RenderPanel();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
            }
        }

        public virtual void SetLayoutProperty(String name, String value)
        {
        }

        public virtual void SetLayoutProperties(IEnumerable<LayoutProperty> layoutProperties)
        {
            // Each pair goes through the overridable SetLayoutProperty, which does nothing in the
            // base class.
            foreach (var prop in layoutProperties)
            {
                SetLayoutProperty(prop.Name, prop.Value);
            }
        }

        public virtual Boolean isStreamFilterable()
        {
            return true;
        }

        public virtual Boolean MustResetFilters()
        {
            if (ServersFilter == null)
            {
                return true;
            }
            // Example: 3 items against 5 servers returns true; with 0 servers a mismatch does not
            // force a reset, so earlier choices survive an empty list. DashBoard must be set here.
            if (ServersFilter.Items.Count != this.DashBoard.DashboardModel.Servers.Count() && this.DashBoard.DashboardModel.Servers.Count > 0)
            {
                return true;
            }
            return false;
        }

        public virtual void RenderPanel()
        {
            if (DashBoard == null)
            {
                return;
            }
            if (!(this.Visible))
            {
                return;
            }
            // Only the count is compared, so a server swapped for another at the same total does
            // not rebuild the filter.
            if (ServersFilter == null || ServersFilter.Items.Count != this.DashBoard.DashboardModel.Servers.Count)
            {
                InitializeFilters();
            }
            Rendered = true;
        }

        public virtual String GetStateData()
        {            
            JavaScriptSerializer jsLayout = new JavaScriptSerializer();            
            var strProperties = jsLayout.Serialize(LayoutProperties);

            JavaScriptSerializer jsFilters = new JavaScriptSerializer();            
            var strFilters = jsFilters.Serialize(Filters);
                       
            // Produces "TypeName|layoutJson|filtersJson"; the base SetStateData ignores this text.
            return String.Format("{0}|{1}|{2}", this.GetType().ToString(), strProperties, strFilters);
        }

        public virtual void SetStateData(String properties)
        {

        }

        protected void InitializeFilters()
        {
            if (DashBoard == null)
            {
                return;
            }
            // Every server gets a fresh item enabled by default, and an existing stream filter
            // then supplies its earlier Enabled value.
            var allStreams = new List<FilterItem>();
            FilterItem it;
            foreach (var srv in this.DashBoard.DashboardModel.Servers)
            {
                it = new FilterItem(srv.Name, srv.Channel, true);
                if (ServersFilter != null)
                {
                    // MergeFilter runs before the handler is attached at 245, so copying the old
                    // flag raises no redraw.
                    MergeFilter(it);
                }
                it.EnabledChanged += new EventHandler(FilterItem_EnabledChangedHandler);
                allStreams.Add(it);
            }
            // Going through the setter replaces the old stream filter, leaves one handler per item
            // and rebuilds the menu.
            ServersFilter = new Filter(BasePlugInPanel.ServersFilterName, allStreams);
        }

        /// <summary>
        /// Both name and group must match, and the first match wins; for example, a server "A" on
        /// channel 2 does not inherit from an old item "A" on channel 1.
        /// </summary>
        void MergeFilter(FilterItem newFilter)
        {
            foreach (var oldFilter in ServersFilter.FilterItems)
            {
                if (oldFilter.Name == newFilter.Name && oldFilter.Group == newFilter.Group)
                {
                    newFilter.Enabled = oldFilter.Enabled;
                    break;
                }
            }
        }

        public void ApplyFilters(IList<Filter> filters)
        {
            if (filters == null)
            {
                return;
            }
            foreach (var filter in filters)
            {
                // Only the first filter with a matching name is updated; unmatched names are
                // skipped.
                var filterFound = this.Filters.Where(flt => flt.Name.Equals(filter.Name)).OfType<Filter>();
                if (filterFound.Count() > 0)
                {
                    foreach (var filterItem in filter.Items)
                    {
                        // Unlike MergeFilter, items are matched by name alone, so every item
                        // sharing that name receives the flag.
                        var filterItems = filterFound.First().Items.Where(itm => itm.Name.Equals(filterItem.Name)).OfType<FilterItem>();
                        foreach (var itm in filterItems)
                        {
                            // Writing only on change avoids EnabledChanged events that could each
                            // trigger a redraw once the panel has rendered.
                            if (itm.Enabled != filterItem.Enabled)
                            {
                                itm.Enabled = filterItem.Enabled;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the container that Dispose releases and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;


        }
    }
}
