// Plain stand-in for ScottPlot 4's FormsPlot (ScottPlot 4 is not served here; NuGet only has
// ScottPlot 5, a different API). It keeps the series it is given in its Plot and draws them plainly
// with System.Drawing: backgrounds, the data area, each scatter as a line with dots, each bar series
// as bars, the axis labels and a few y tick labels through the tick formatter.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ScottPlot
{
    /// <summary>A control that shows one <see cref="ScottPlot.Plot"/>.</summary>
    public class FormsPlot : UserControl
    {
        private const float Pad = 6;
        private const float TickLength = 4;
        private const double BarWidth = 0.8;

        /// <summary>
        /// Unlike ScottPlot 4's FormsPlot, which pans and zooms on mouse drag and wheel by default,
        /// this control handles no mouse input, so its view changes only through the axis limits.
        /// </summary>
        public FormsPlot()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The series, axes and colours this control draws.</summary>
        public Plot Plot { get; } = new Plot();

        /// <summary>Draws the plot again now.</summary>
        public override void Refresh()
        {
            Invalidate();
            Update();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Plot plot = Plot;
            g.Clear(plot.FigureBackground);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Only scatter and bar series are drawn here. Any other plottable in Plottables is
            // skipped, while ScottPlot 4 renders every plottable it holds.
            var scatters = plot.Plottables.OfType<ScatterPlot>().ToList();
            var bars = plot.Plottables.OfType<BarPlot>().ToList();

            // Shown ranges: the limits set, else the data's own range.
            var xData = scatters.SelectMany(s => s.Xs).Concat(bars.SelectMany(b => Enumerable.Range(0, b.Values.Length).Select(i => (double)i)));
            var yData = scatters.SelectMany(s => s.Ys).Concat(bars.SelectMany(b => b.Values.Concat(new[] { 0.0 })));
            // With no limits set, the shown range is exactly the data's extent. ScottPlot 4's
            // automatic limits add a margin around the data, so points here can sit on the frame
            // edge.
            Range(plot.XAxis, xData, out double xLo, out double xHi);
            Range(plot.YAxis, yData, out double yLo, out double yHi);
            double y2Lo = yLo, y2Hi = yHi;
            if (plot.YAxis2.Min.HasValue && plot.YAxis2.Max.HasValue && plot.YAxis2.Max > plot.YAxis2.Min)
            {
                y2Lo = plot.YAxis2.Min.Value;
                y2Hi = plot.YAxis2.Max.Value;
            }

            Font font = Font;
            float textHeight = font.GetHeight(g);
            var yTicks = plot.YAxis.TicksShown ? NiceTicks(yLo, yHi) : new List<double>();
            var y2Ticks = plot.YAxis2.TicksShown ? NiceTicks(y2Lo, y2Hi) : new List<double>();
            var yTickText = yTicks.Select(plot.YAxis.FormatTick).ToList();
            var y2TickText = y2Ticks.Select(plot.YAxis2.FormatTick).ToList();

            float left = Pad + (plot.YAxis.LabelText.Length > 0 ? textHeight + Pad : 0)
                       + (yTickText.Count > 0 ? yTickText.Max(t => g.MeasureString(t, font).Width) + TickLength : 0);
            float right = Pad + (plot.YAxis2.LabelText.Length > 0 ? textHeight + Pad : 0)
                        + (y2TickText.Count > 0 ? y2TickText.Max(t => g.MeasureString(t, font).Width) + TickLength : 0);
            float top = Pad;
            float bottom = Pad + (plot.XAxis.LabelText.Length > 0 ? textHeight + Pad : 0);
            var data = new RectangleF(left, top, ClientSize.Width - left - right, ClientSize.Height - top - bottom);
            if (data.Width < 1 || data.Height < 1)
                return;

            float X(double x) => Clamp(data.Left + (float)((x - xLo) / (xHi - xLo) * data.Width));
            float Y(double y) => Clamp(data.Bottom - (float)((y - yLo) / (yHi - yLo) * data.Height));
            float Y2(double y) => Clamp(data.Bottom - (float)((y - y2Lo) / (y2Hi - y2Lo) * data.Height));

            using (var dataBrush = new SolidBrush(plot.DataBackground))
                g.FillRectangle(dataBrush, data);

            using (var gridPen = new Pen(plot.GridColor))
            {
                if (plot.YAxis.GridShown)
                    foreach (double t in yTicks)
                        g.DrawLine(gridPen, data.Left, Y(t), data.Right, Y(t));
                // The x axis gets grid lines only. No x tick marks or tick labels are drawn,
                // unlike ScottPlot 4, which labels the bottom axis by default.
                if (plot.XAxis.GridShown)
                    foreach (double t in NiceTicks(xLo, xHi))
                        g.DrawLine(gridPen, X(t), data.Top, X(t), data.Bottom);
            }

            // The series, in the order they were added, inside the data area.
            GraphicsState state = g.Save();
            g.SetClip(data);
            foreach (object plottable in plot.Plottables)
            {
                if (plottable is BarPlot bar)
                {
                    using (var brush = new SolidBrush(bar.Color))
                        for (int i = 0; i < bar.Values.Length; i++)
                        {
                            double v = bar.Values[i];
                            if (double.IsNaN(v) || double.IsInfinity(v))
                                continue;
                            float x1 = X(i - BarWidth / 2), x2 = X(i + BarWidth / 2);
                            float y1 = Y(Math.Max(0, v)), y2 = Y(Math.Min(0, v));
                            g.FillRectangle(brush, x1, y1, x2 - x1, y2 - y1);
                        }
                }
                else if (plottable is ScatterPlot scatter)
                {
                    var points = new List<PointF>();
                    for (int i = 0; i < scatter.Xs.Length; i++)
                    {
                        double x = scatter.Xs[i], y = scatter.Ys[i];
                        if (double.IsNaN(x) || double.IsNaN(y) || double.IsInfinity(x) || double.IsInfinity(y))
                            continue;
                        points.Add(new PointF(X(x), Y(y)));
                    }
                    float lineWidth = (float)Math.Max(0, scatter.LineWidth);
                    using (var pen = new Pen(scatter.Color, lineWidth))
                    using (var brush = new SolidBrush(scatter.Color))
                    {
                        if (points.Count > 1 && lineWidth > 0)
                            g.DrawLines(pen, points.ToArray());
                        float r = 2 + lineWidth;
                        foreach (PointF p in points)
                            g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                    }
                }
            }
            g.Restore(state);

            // Frame, y ticks and labels.
            using (var framePen = new Pen(plot.TickColor))
                g.DrawRectangle(framePen, data.X, data.Y, data.Width, data.Height);
            using (var textBrush = new SolidBrush(plot.TextColor))
            using (var leftPen = new Pen(plot.TickColor, plot.YAxis.AxisTicks.MajorLineWidth))
            using (var rightPen = new Pen(plot.TickColor, plot.YAxis2.AxisTicks.MajorLineWidth))
            using (var alignRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var alignLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < yTicks.Count; i++)
                {
                    float y = Y(yTicks[i]);
                    g.DrawLine(leftPen, data.Left - TickLength, y, data.Left, y);
                    g.DrawString(yTickText[i], font, textBrush, data.Left - TickLength, y, alignRight);
                }
                for (int i = 0; i < y2Ticks.Count; i++)
                {
                    float y = Y2(y2Ticks[i]);
                    g.DrawLine(rightPen, data.Right, y, data.Right + TickLength, y);
                    g.DrawString(y2TickText[i], font, textBrush, data.Right + TickLength, y, alignLeft);
                }

                float midY = data.Top + data.Height / 2;
                if (plot.YAxis.LabelText.Length > 0)
                    DrawRotated(g, plot.YAxis.LabelText, font, textBrush, center, Pad + textHeight / 2, midY, -90);
                if (plot.YAxis2.LabelText.Length > 0)
                    DrawRotated(g, plot.YAxis2.LabelText, font, textBrush, center, ClientSize.Width - Pad - textHeight / 2, midY, 90);
                if (plot.XAxis.LabelText.Length > 0)
                    g.DrawString(plot.XAxis.LabelText, font, textBrush, data.Left + data.Width / 2, ClientSize.Height - Pad - textHeight / 2, center);
            }

            base.OnPaint(e);
        }

        private static void DrawRotated(Graphics g, string text, Font font, Brush brush, StringFormat format, float x, float y, float angle)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            g.DrawString(text, font, brush, 0, 0, format);
            g.Restore(state);
        }

        // The axis' limits where both are set, else the range of the data (0..1 when there is none).
        private static void Range(Axis axis, IEnumerable<double> data, out double lo, out double hi)
        {
            if (axis.Min.HasValue && axis.Max.HasValue && axis.Max > axis.Min)
            {
                lo = axis.Min.Value;
                hi = axis.Max.Value;
                return;
            }
            var finite = data.Where(d => !double.IsNaN(d) && !double.IsInfinity(d)).ToList();
            lo = axis.Min ?? (finite.Count > 0 ? finite.Min() : 0);
            hi = axis.Max ?? (finite.Count > 0 ? finite.Max() : 1);
            if (!(hi > lo))
            {
                lo -= 1;
                hi = lo + 2;
            }
        }

        // A few (at most about seven) evenly spaced positions at multiples of 1, 2 or 5 times a power of ten.
        private static List<double> NiceTicks(double lo, double hi)
        {
            var ticks = new List<double>();
            double range = hi - lo;
            if (!(range > 0) || double.IsInfinity(range))
                return ticks;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            double step = new[] { 1, 2, 5, 10 }.Select(m => m * magnitude).First(s => range / s <= 7);
            for (double t = Math.Ceiling(lo / step) * step; t <= hi + step * 1e-9; t += step)
                ticks.Add(Math.Abs(t) < step * 1e-9 ? 0 : t);
            return ticks;
        }

        // Keeps far-off points within what GDI+ can draw; the clip hides them anyway.
        private static float Clamp(float v) => float.IsNaN(v) ? 0 : Math.Max(-1e6f, Math.Min(1e6f, v));
    }
}
