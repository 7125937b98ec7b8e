// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The paint style and skin name of a form or of the whole program (Default). Only recorded: the
    /// stand-in's controls paint as plain Windows Forms whatever the style.
    /// </summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
        private readonly UserLookAndFeel parent;
        private string skinName = "Default";
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;
        private bool useDefaultLookAndFeel = true;

        public UserLookAndFeel(object owner)
            : this(owner, defaultLookAndFeel)
        {
        }

        private UserLookAndFeel(object owner, UserLookAndFeel parent)
        {
            Owner = owner;
            this.parent = parent;
            if (parent == null)
                useDefaultLookAndFeel = false;
        }

        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel; }
        }

        public event EventHandler StyleChanged;

        public object Owner { get; private set; }

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value; OnStyleChanged(); }
        }

        public LookAndFeelStyle Style
        {
            get { return style; }
            set { style = value; OnStyleChanged(); }
        }

        /// <summary>True: the program-wide Default settings apply instead of this object's own.</summary>
        public bool UseDefaultLookAndFeel
        {
            get { return useDefaultLookAndFeel; }
            set { useDefaultLookAndFeel = value && parent != null; OnStyleChanged(); }
        }

        public string ActiveSkinName
        {
            get { return useDefaultLookAndFeel ? parent.ActiveSkinName : skinName; }
        }

        public LookAndFeelStyle ActiveStyle
        {
            get { return useDefaultLookAndFeel ? parent.ActiveStyle : style; }
        }

        private void OnStyleChanged()
        {
            var handler = StyleChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
