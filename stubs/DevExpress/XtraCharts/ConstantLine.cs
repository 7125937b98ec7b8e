// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    /// <summary>A line across the diagram at one value of its axis, with a title.</summary>
    public class ConstantLine
    {
        public ConstantLine()
            : this(string.Empty)
        {
        }

        public ConstantLine(string name)
        {
            Name = name;
            Visible = true;
            ShowInLegend = true;
            Color = Color.Black;
            LineStyle = new LineStyle();
            Title = new ConstantLineTitle();
        }

        public string Name { get; set; }

        /// <summary>A number, a DateTime, or an argument of the diagram's categories.</summary>
        public object AxisValue { get; set; }

        public bool Visible { get; set; }

        public bool ShowInLegend { get; set; }

        public string LegendText { get; set; }

        public bool ShowBehind { get; set; }

        public Color Color { get; set; }

        public LineStyle LineStyle { get; private set; }

        public ConstantLineTitle Title { get; private set; }
    }
}
