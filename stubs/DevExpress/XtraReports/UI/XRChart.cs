// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    /// <summary>An XY chart; series naming an ArgumentDataMember and ValueDataMember take their points from the rows of
    /// their DataMember (else the chart's DataMember) when printed.</summary>
    public class XRChart : XRControl
    {
        public XRChart()
        {
            Diagram = new XYDiagram();
            Series = new List<Series>();
            Bounds = new Rectangle(0, 0, 600, 300);
        }

        public XYDiagram Diagram { get; private set; }

        public List<Series> Series { get; private set; }

        public string DataMember { get; set; }

        /// <summary>Names a field of the rows: the first series then stands as a pattern, drawn once for each of its values.</summary>
        public string SeriesDataMember { get; set; }

        internal override void Draw(Graphics g, Rectangle bounds, DataContext context)
        {
            var drawn = new List<Series>(Series);
            foreach (var series in Series)
            {
                if (string.IsNullOrEmpty(series.ArgumentDataMember) || string.IsNullOrEmpty(series.ValueDataMember) || context == null)
                    continue;
                series.Points.Clear();
                var split = !string.IsNullOrEmpty(SeriesDataMember) && series == Series[0];
                if (split)
                    drawn.Remove(series);
                var member = string.IsNullOrEmpty(series.DataMember) ? DataMember : series.DataMember;
                foreach (var row in DataContext.ToList(context.Resolve(member)))
                {
                    object argument, value, name;
                    if (!DataContext.TryGet(row, series.ArgumentDataMember, out argument) || !DataContext.TryGet(row, series.ValueDataMember, out value) || double.IsNaN(ChartPainter.ToDouble(value)))
                        continue;
                    var target = series;
                    if (split && DataContext.TryGet(row, SeriesDataMember, out name))
                    {
                        var text = System.Convert.ToString(name);
                        target = drawn.Find(s => s.Name == text && !Series.Contains(s));
                        if (target == null)
                            drawn.Insert(drawn.Count - Series.Count + 1, target = new Series(text, series.View));
                    }
                    target.Points.Add(new SeriesPoint(argument, ChartPainter.ToDouble(value)));
                }
            }
            ChartPainter.Draw(g, bounds, Diagram, drawn, Font);
            DrawFrame(g, bounds);
        }
    }
}
