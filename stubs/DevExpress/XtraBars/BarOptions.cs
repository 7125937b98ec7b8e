// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraBars
{
    /// <summary>A bar's options; changing the state lays the bar out again.</summary>
    public class BarOptions
    {
        private readonly Bar bar;
        private BarState barState;
        private bool useWholeRow;

        internal BarOptions(Bar bar)
        {
            this.bar = bar;
            AllowQuickCustomization = true;
            DrawDragBorder = true;
        }

        public BarState BarState
        {
            get { return barState; }
            set { barState = value; bar.Changed(); }
        }

        public bool UseWholeRow
        {
            get { return useWholeRow; }
            set { useWholeRow = value; bar.BarControl.Stretch = value; bar.Changed(); }
        }

        public bool AllowCollapse { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool DisableCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool MultiLine { get; set; }
    }
}
