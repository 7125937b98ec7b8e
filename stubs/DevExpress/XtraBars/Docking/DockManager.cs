// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Owns the dock panels of a form. A new panel floats in its own window until its Dock puts it
    /// on a side of Form; a closed panel is hidden and listed in HiddenPanels.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
            Panels = new DockPanelCollection();
            TopZIndexControls = new StringCollection();
        }

        public DockManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>The form or control whose sides the docked panels take.</summary>
        public Control Form { get; set; }

        public StringCollection TopZIndexControls { get; private set; }

        public DockPanelCollection Panels { get; private set; }

        /// <summary>The closed panels; clearing this list removes them from the manager.</summary>
        public DockPanelCollection HiddenPanels
        {
            get
            {
                var hidden = new DockPanelCollection(this);
                foreach (DockPanel panel in Panels)
                {
                    if (panel.Visibility == DockVisibility.Hidden)
                        hidden.Add(panel);
                }
                return hidden;
            }
        }

        /// <summary>Adds a panel floating at the given screen point.</summary>
        public DockPanel AddPanel(Point floatLocation)
        {
            var panel = new DockPanel(this);
            Panels.Add(panel);
            panel.MakeFloat(floatLocation);
            return panel;
        }

        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel(this);
            Panels.Add(panel);
            panel.Dock = dock;
            return panel;
        }

        /// <summary>Removes and disposes every panel.</summary>
        public void Clear()
        {
            while (Panels.Count > 0)
                RemovePanel(Panels[Panels.Count - 1]);
        }

        public void RemovePanel(DockPanel panel)
        {
            Panels.Remove(panel);
            panel.Destroy();
        }

        /// <summary>Writes each panel's captions, side, visibility and bounds as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("DockLayout");
                foreach (DockPanel panel in Panels)
                {
                    Rectangle bounds = panel.FloatForm != null ? panel.FloatForm.Bounds : panel.Bounds;
                    writer.WriteStartElement("Panel");
                    writer.WriteAttributeString("Text", panel.Text);
                    writer.WriteAttributeString("TabText", panel.TabText);
                    writer.WriteAttributeString("Dock", panel.Dock.ToString());
                    writer.WriteAttributeString("Visibility", panel.Visibility.ToString());
                    writer.WriteAttributeString("Bounds", new RectangleConverter().ConvertToInvariantString(bounds));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Replaces the panels by those a SaveLayoutToStream wrote; they come back empty.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            Clear();
            var document = new XmlDocument();
            document.Load(stream);
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Panel"))
            {
                var bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString(element.GetAttribute("Bounds"));
                var dock = (DockingStyle)System.Enum.Parse(typeof(DockingStyle), element.GetAttribute("Dock"));
                DockPanel panel = AddPanel(bounds.Location);
                panel.Text = element.GetAttribute("Text");
                panel.TabText = element.GetAttribute("TabText");
                if (dock == DockingStyle.Float)
                    panel.FloatForm.Size = bounds.Size;
                else
                {
                    panel.Size = bounds.Size;
                    panel.Dock = dock;
                }
                panel.Visibility = (DockVisibility)System.Enum.Parse(typeof(DockVisibility), element.GetAttribute("Visibility"));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
