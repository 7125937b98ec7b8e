// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Owns the bars, the items and the dock controls of one form. Each bar's control is placed in
    /// the dock control of its side; an item's shortcut clicks the item while the form is active.
    /// </summary>
    public class BarManager : Component, ISupportInitialize, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private int initCount;
        private bool filtering;

        public BarManager()
        {
            Bars = new BarCollection(this);
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
            RepositoryItems = new RepositoryItemCollection();
            AllowCustomization = true;
            AllowShowToolbarsPopup = true;
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public BarCollection Bars { get; private set; }

        public BarItems Items { get; private set; }

        public BarDockControls DockControls { get; private set; }

        public RepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>The form or user control whose sides hold the dock controls.</summary>
        public Control Form { get; set; }

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public BarAndDockingController Controller { get; set; }

        public DockManager DockManager { get; set; }

        public int MaxItemId { get; set; }

        public bool AllowCustomization { get; set; }

        public bool AllowShowToolbarsPopup { get; set; }

        public bool UseAltKeyForMenu { get; set; }

        internal bool IsLoading
        {
            get { return initCount > 0; }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                LayoutBars();
        }

        internal void LayoutBars()
        {
            if (IsLoading)
                return;
            foreach (Bar bar in Bars)
                bar.Changed();
            foreach (BarDockControl dock in DockControls)
                dock.UpdateSize();
        }

        /// <summary>Starts watching the keyboard once an item has a shortcut.</summary>
        internal void ShortcutAdded()
        {
            if (filtering)
                return;
            filtering = true;
            Application.AddMessageFilter(this);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;
            Form form = Form == null ? null : Form.FindForm();
            if (form == null || form != System.Windows.Forms.Form.ActiveForm)
                return false;
            Keys keys = (Keys)(int)(long)m.WParam | Control.ModifierKeys;
            foreach (BarItem item in Items)
            {
                if (item.ItemShortcut != null && item.ItemShortcut.Key == keys && item.Enabled)
                {
                    item.PerformClick();
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
            base.Dispose(disposing);
        }
    }
}
