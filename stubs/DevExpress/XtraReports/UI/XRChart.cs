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

        internal override void Draw(Graphics g, Rectangle bounds, DataContext context)
        {
            foreach (var series in Series)
            {
                if (string.IsNullOrEmpty(series.ArgumentDataMember) || string.IsNullOrEmpty(series.ValueDataMember) || context == null)
                    continue;
                series.Points.Clear();
                var member = string.IsNullOrEmpty(series.DataMember) ? DataMember : series.DataMember;
                foreach (var row in DataContext.ToList(context.Resolve(member)))
                {
                    object argument, value;
                    if (DataContext.TryGet(row, series.ArgumentDataMember, out argument) && DataContext.TryGet(row, series.ValueDataMember, out value) && !double.IsNaN(ChartPainter.ToDouble(value)))
                        series.Points.Add(new SeriesPoint(argument, ChartPainter.ToDouble(value)));
                }
            }
            ChartPainter.Draw(g, bounds, Diagram, Series, Font);
            DrawFrame(g, bounds);
        }
    }
}
