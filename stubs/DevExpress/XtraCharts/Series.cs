// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    /// <summary>Points drawn as a line, bars or an area; a report chart fills them from its data when
    /// ArgumentDataMember and ValueDataMember name fields of the rows of DataMember (or of the chart's DataMember).</summary>
    public class Series
    {
        public Series()
        {
            Points = new List<SeriesPoint>();
            View = ViewType.Line;
        }

        public Series(string name, ViewType view)
            : this()
        {
            Name = name;
            View = view;
        }

        public string Name { get; set; }

        public string LegendText { get; set; }

        public ViewType View { get; set; }

        /// <summary>Empty: a colour of the chart's palette.</summary>
        public Color Color { get; set; }

        public bool SecondaryAxis { get; set; }

        public string DataMember { get; set; }

        public string ArgumentDataMember { get; set; }

        public string ValueDataMember { get; set; }

        public List<SeriesPoint> Points { get; private set; }
    }
}
