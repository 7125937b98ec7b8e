// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraCharts
{
    /// <summary>Draws an XY diagram: value grid, series as lines, bars or areas, constant lines with titles, legend.
    /// Arguments that are all dates or all numbers lie on a continuous X scale (unless a series is drawn as bars);
    /// others are categories in the order met.</summary>
    internal static class ChartPainter
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };

        public static void Draw(Graphics g, Rectangle bounds, XYDiagram diagram, IList<Series> series, Font font)
        {
            g.FillRectangle(Brushes.White, bounds);
            var secondary = diagram.SecondaryAxesY.Count > 0 ? diagram.SecondaryAxesY[0] : null;
            var plot = Rectangle.FromLTRB(bounds.Left + 60, bounds.Top + font.Height + 10, bounds.Right - (secondary != null ? 60 : 12), bounds.Bottom - 2 * font.Height - 10);
            if (plot.Width < 20 || plot.Height < 20)
                return;
            var arguments = series.SelectMany(s => s.Points).Select(p => p.Argument).Where(a => a != null).ToList();
            var allDates = arguments.Count > 0 && arguments.All(a => a is DateTime);
            var allNumbers = arguments.Count > 0 && arguments.All(a => a is IConvertible && !(a is string) && !(a is DateTime));
            var continuous = (allDates || allNumbers) && series.All(s => s.View != ViewType.Bar);
            var slots = new List<object>();
            foreach (var a in arguments)
                if (!slots.Any(s => Equals(s, a)))
                    slots.Add(a);
            if (allDates || allNumbers)
                slots = slots.OrderBy(ToDouble).ToList();
            double xMin = 0, xMax = 1;
            if (continuous)
            {
                xMin = slots.Min(a => ToDouble(a));
                xMax = slots.Max(a => ToDouble(a));
                if (xMax <= xMin)
                    xMax = xMin + 1;
            }
            Func<object, float?> xOf = value =>
            {
                if (value == null)
                    return null;
                if (continuous)
                {
                    var v = ToDouble(value);
                    return double.IsNaN(v) || v < xMin || v > xMax ? (float?)null : (float)(plot.Left + (v - xMin) / (xMax - xMin) * plot.Width);
                }
                var slotWidth = (float)plot.Width / Math.Max(1, slots.Count);
                var index = slots.FindIndex(s => Equals(s, value) || string.Equals(Convert.ToString(s, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture)));
                if (index < 0 && (allDates || allNumbers) && slots.Count > 1)
                {
                    var v = ToDouble(value);
                    for (var i = 0; i + 1 < slots.Count && index < 0; i++)
                    {
                        double a = ToDouble(slots[i]), b = ToDouble(slots[i + 1]);
                        if (v >= a && v <= b)
                            return plot.Left + slotWidth * (i + 0.5f + (float)((v - a) / (b - a)));
                    }
                }
                return index < 0 ? (float?)null : plot.Left + slotWidth * (index + 0.5f);
            };
            var primary = Scale(diagram.AxisY, series.Where(s => !s.SecondaryAxis || secondary == null), diagram.AxisY.ConstantLines);
            var second = secondary == null ? null : Scale(secondary, series.Where(s => s.SecondaryAxis), secondary.ConstantLines);
            Func<double[], double, float> yOf = (scale, v) => (float)(plot.Bottom - (v - scale[0]) / (scale[1] - scale[0]) * plot.Height);

            using (var gridPen = new Pen(Color.Gainsboro))
            using (var format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                for (var i = 0; i <= 5; i++)
                {
                    var v = primary[0] + (primary[1] - primary[0]) * i / 5;
                    var y = yOf(primary, v);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    g.DrawString(diagram.AxisY.NumericOptions.GetText(v), font, Brushes.Black, new RectangleF(bounds.Left, y - font.Height, plot.Left - bounds.Left - 4, 2 * font.Height), format);
                    if (second != null)
                    {
                        var v2 = second[0] + (second[1] - second[0]) * i / 5;
                        g.DrawString(secondary.NumericOptions.GetText(v2), font, Brushes.Black, plot.Right + 4, y - font.Height / 2f);
                    }
                }
            }
            DrawXLabels(g, plot, font, diagram.AxisX, slots, continuous, xMin, xMax, xOf);
            DrawConstantLines(g, plot, diagram, secondary, primary, second, xOf, yOf, true);

            var barSeries = series.Where(s => s.View == ViewType.Bar).ToList();
            var barWidth = 0.8f * plot.Width / Math.Max(1, slots.Count) / Math.Max(1, barSeries.Count);
            for (var i = 0; i < series.Count; i++)
            {
                var s = series[i];
                var scale = s.SecondaryAxis && second != null ? second : primary;
                var color = s.Color.IsEmpty || s.Color.A == 0 ? Palette[i % Palette.Length] : s.Color;
                var points = s.Points.Select(p => new { X = xOf(p.Argument), Y = yOf(scale, p.Value) }).Where(p => p.X.HasValue).Select(p => new PointF(p.X.Value, p.Y)).OrderBy(p => p.X).ToArray();
                using (var brush = new SolidBrush(color))
                using (var pen = new Pen(color, 2f))
                {
                    if (s.View == ViewType.Bar)
                    {
                        var offset = barWidth * (barSeries.IndexOf(s) - barSeries.Count / 2f);
                        var zero = yOf(scale, Math.Max(scale[0], Math.Min(scale[1], 0)));
                        foreach (var p in points)
                            g.FillRectangle(brush, p.X + offset, Math.Min(p.Y, zero), Math.Max(1f, barWidth - 1), Math.Abs(zero - p.Y));
                    }
                    else if (s.View == ViewType.Area && points.Length > 1)
                    {
                        using (var fill = new SolidBrush(Color.FromArgb(110, color)))
                            g.FillPolygon(fill, new[] { new PointF(points[0].X, plot.Bottom) }.Concat(points).Concat(new[] { new PointF(points[points.Length - 1].X, plot.Bottom) }).ToArray());
                        g.DrawLines(pen, points);
                    }
                    else if (points.Length > 1)
                        g.DrawLines(pen, points);
                    else if (points.Length == 1)
                        g.FillEllipse(brush, points[0].X - 3, points[0].Y - 3, 6, 6);
                }
            }
            DrawConstantLines(g, plot, diagram, secondary, primary, second, xOf, yOf, false);
            g.DrawRectangle(Pens.Gray, plot);

            var x = (float)plot.Left;
            for (var i = 0; i < series.Count; i++)
            {
                var text = series[i].LegendText ?? series[i].Name ?? string.Empty;
                var color = series[i].Color.IsEmpty || series[i].Color.A == 0 ? Palette[i % Palette.Length] : series[i].Color;
                using (var brush = new SolidBrush(color))
                    g.FillRectangle(brush, x, bounds.Top + 4, font.Height - 2, font.Height - 2);
                g.DrawString(text, font, Brushes.Black, x + font.Height, bounds.Top + 3);
                x += font.Height + g.MeasureString(text, font).Width + 12;
            }
        }

        private static void DrawXLabels(Graphics g, Rectangle plot, Font font, AxisX axis, List<object> slots, bool continuous, double xMin, double xMax, Func<object, float?> xOf)
        {
            var ticks = new List<object>();
            if (continuous && slots.Count > 0 && slots[0] is DateTime)
                ticks.AddRange(DateTicks(new DateTime((long)xMin), new DateTime((long)xMax), axis.DateTimeScaleMode == DateTimeScaleMode.Manual ? axis.DateTimeGridAlignment : DateTimeMeasurementUnit.Millisecond, Math.Max(2, plot.Width / 70)).Cast<object>());
            else if (continuous)
                for (var i = 0; i <= 5; i++)
                    ticks.Add(xMin + (xMax - xMin) * i / 5);
            else
            {
                var step = Math.Max(1, (int)Math.Ceiling(slots.Count / (plot.Width / 60.0)));
                for (var i = 0; i < slots.Count; i += step)
                    ticks.Add(slots[i]);
            }
            using (var format = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (var i = 0; i < ticks.Count; i++)
                {
                    var x = xOf(ticks[i]);
                    if (!x.HasValue)
                        continue;
                    g.DrawLine(Pens.Gray, x.Value, plot.Bottom, x.Value, plot.Bottom + 4);
                    var tick = ticks[i];
                    var text = tick is DateTime ? axis.DateTimeOptions.GetText((DateTime)tick) : tick is double ? axis.NumericOptions.GetText((double)tick) : Convert.ToString(tick, CultureInfo.CurrentCulture);
                    var y = plot.Bottom + 5 + (axis.Label.Staggered && i % 2 == 1 ? font.Height : 0);
                    g.DrawString(text, font, Brushes.Black, new RectangleF(x.Value - 60, y, 120, font.Height * 2), format);
                }
            }
        }

        private static void DrawConstantLines(Graphics g, Rectangle plot, XYDiagram diagram, SecondaryAxisY secondary, double[] primary, double[] second,
            Func<object, float?> xOf, Func<double[], double, float> yOf, bool behind)
        {
            var lines = diagram.AxisX.ConstantLines.Select(l => new { Line = l, Vertical = true, Scale = primary })
                .Concat(diagram.AxisY.ConstantLines.Select(l => new { Line = l, Vertical = false, Scale = primary }))
                .Concat(secondary == null ? Enumerable.Empty<ConstantLine>().Select(l => new { Line = l, Vertical = false, Scale = primary }) : secondary.ConstantLines.Select(l => new { Line = l, Vertical = false, Scale = second }));
            foreach (var item in lines.Where(l => l.Line.Visible && l.Line.ShowBehind == behind))
            {
                var line = item.Line;
                float? position = item.Vertical ? xOf(line.AxisValue is string ? ParseValue((string)line.AxisValue) : line.AxisValue) : (float?)null;
                if (!item.Vertical)
                {
                    var v = ToDouble(line.AxisValue);
                    position = double.IsNaN(v) || v < item.Scale[0] || v > item.Scale[1] ? (float?)null : yOf(item.Scale, v);
                }
                if (!position.HasValue)
                    continue;
                using (var pen = line.LineStyle.CreatePen(line.Color))
                {
                    if (item.Vertical)
                        g.DrawLine(pen, position.Value, plot.Top, position.Value, plot.Bottom);
                    else
                        g.DrawLine(pen, plot.Left, position.Value, plot.Right, position.Value);
                }
                if (!line.Title.Visible)
                    continue;
                var text = string.IsNullOrEmpty(line.Title.Text) ? line.Name : line.Title.Text;
                using (var brush = new SolidBrush(line.Title.TextColor))
                {
                    var size = g.MeasureString(text, line.Title.Font);
                    if (item.Vertical)
                    {
                        var state = g.Save();
                        var near = line.Title.Alignment == ConstantLineTitleAlignment.Near;
                        g.TranslateTransform(position.Value + (line.Title.ShowBelowLine ? 1 : -size.Height - 1), near ? plot.Bottom - 2 : plot.Top + size.Width + 2);
                        g.RotateTransform(-90f);
                        g.DrawString(text, line.Title.Font, brush, 0, 0);
                        g.Restore(state);
                    }
                    else
                    {
                        var x = line.Title.Alignment == ConstantLineTitleAlignment.Near ? plot.Left + 2 : plot.Right - size.Width - 2;
                        g.DrawString(text, line.Title.Font, brush, x, line.Title.ShowBelowLine ? position.Value + 1 : position.Value - size.Height - 1);
                    }
                }
            }
        }

        /// <summary>Min and max of an axis: its Range where set, else 0 (or below) to the largest value plus a margin.</summary>
        private static double[] Scale(Axis2D axis, IEnumerable<Series> series, IEnumerable<ConstantLine> lines)
        {
            var values = series.SelectMany(s => s.Points).Select(p => p.Value).Concat(lines.Select(l => ToDouble(l.AxisValue))).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            var min = axis.Range.MinValue != null ? ToDouble(axis.Range.MinValue) : Math.Min(0, values.Count > 0 ? values.Min() : 0);
            var max = axis.Range.MaxValue != null ? ToDouble(axis.Range.MaxValue) : RoundUp(values.Count > 0 ? values.Max() : 1);
            if (double.IsNaN(min))
                min = 0;
            if (double.IsNaN(max) || max <= min)
                max = min + 1;
            return new[] { min, max };
        }

        /// <summary>The next of 1, 2, 2.5, 5 times a power of ten at or above the value.</summary>
        private static double RoundUp(double value)
        {
            if (value <= 0)
                return value;
            var power = Math.Pow(10, Math.Floor(Math.Log10(value)));
            foreach (var step in new[] { 1, 2, 2.5, 5, 10 })
                if (step * power >= value)
                    return step * power;
            return value;
        }

        private static IEnumerable<DateTime> DateTicks(DateTime from, DateTime to, DateTimeMeasurementUnit unit, int most)
        {
            if (unit == DateTimeMeasurementUnit.Millisecond)
            {
                for (var i = 0; i <= 5; i++)
                    yield return new DateTime(from.Ticks + (to.Ticks - from.Ticks) * i / 5);
                yield break;
            }
            var start = Floor(from, unit);
            var count = 0;
            for (var t = start; t <= to; t = Add(t, unit, 1))
                count++;
            var every = Math.Max(1, (int)Math.Ceiling(count / (double)most));
            for (var t = start; t <= to; t = Add(t, unit, every))
                if (t >= from)
                    yield return t;
        }

        private static DateTime Floor(DateTime t, DateTimeMeasurementUnit unit)
        {
            switch (unit)
            {
                case DateTimeMeasurementUnit.Second: return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
                case DateTimeMeasurementUnit.Minute: return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
                case DateTimeMeasurementUnit.Hour: return new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0);
                case DateTimeMeasurementUnit.Week: return t.Date.AddDays(-(int)t.DayOfWeek);
                case DateTimeMeasurementUnit.Month: return new DateTime(t.Year, t.Month, 1);
                case DateTimeMeasurementUnit.Quarter: return new DateTime(t.Year, (t.Month - 1) / 3 * 3 + 1, 1);
                case DateTimeMeasurementUnit.Year: return new DateTime(t.Year, 1, 1);
            }
            return t.Date;
        }

        private static DateTime Add(DateTime t, DateTimeMeasurementUnit unit, int n)
        {
            switch (unit)
            {
                case DateTimeMeasurementUnit.Second: return t.AddSeconds(n);
                case DateTimeMeasurementUnit.Minute: return t.AddMinutes(n);
                case DateTimeMeasurementUnit.Hour: return t.AddHours(n);
                case DateTimeMeasurementUnit.Week: return t.AddDays(7 * n);
                case DateTimeMeasurementUnit.Month: return t.AddMonths(n);
                case DateTimeMeasurementUnit.Quarter: return t.AddMonths(3 * n);
                case DateTimeMeasurementUnit.Year: return t.AddYears(n);
            }
            return t.AddDays(n);
        }

        private static object ParseValue(string text)
        {
            double number;
            DateTime date;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return text;
        }

        internal static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).Ticks;
            if (value is string)
                value = ParseValue((string)value);
            if (value is DateTime)
                return ((DateTime)value).Ticks;
            try
            {
                return value is IConvertible && !(value is string) ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : double.NaN;
            }
            catch (FormatException)
            {
                return double.NaN;
            }
            catch (InvalidCastException)
            {
                return double.NaN;
            }
        }
    }
}
