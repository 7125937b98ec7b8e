// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor (its Properties). The editor applies them when a setting changes,
    /// or once at EndInit/EndUpdate when they are set between BeginInit/BeginUpdate and that end.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int lockCount;
        private bool readOnly;

        public RepositoryItem()
        {
            AutoHeight = true;
            AllowNullInput = DefaultBoolean.Default;
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>Raised when a setting changes outside an init/update block.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        /// <summary>The editor these settings belong to; null for a repository item of a grid, bar or tree.</summary>
        public Control OwnerEdit { get; internal set; }

        public bool IsLoading
        {
            get { return lockCount > 0; }
        }

        public void BeginInit()
        {
            lockCount++;
        }

        public void EndInit()
        {
            if (lockCount > 0 && --lockCount == 0)
                OnPropertiesChanged();
        }

        public virtual void BeginUpdate()
        {
            BeginInit();
        }

        public virtual void EndUpdate()
        {
            EndInit();
        }

        protected internal void OnPropertiesChanged()
        {
            var handler = PropertiesChanged;
            if (lockCount == 0 && handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
