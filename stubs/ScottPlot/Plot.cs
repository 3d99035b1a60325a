// Plain stand-in for ScottPlot 4's FormsPlot (ScottPlot 4 is not served here; NuGet only has
// ScottPlot 5, a different API). It has only the members MatchRecordForm calls. It keeps the series
// it is given (scatter and bar), the axis limits, the labels, the tick formatter and the colours,
// and FormsPlot draws them plainly with System.Drawing. It has no mouse pan/zoom, legend or export.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScottPlot
{
    /// <summary>What a FormsPlot draws: its series, three axes and its colours.</summary>
    public sealed class Plot
    {
        internal readonly List<object> Plottables = new List<object>();

        internal Color FigureBackground = Color.White;
        internal Color DataBackground = Color.White;
        internal Color TextColor = Color.Black;
        internal Color TickColor = Color.Black;
        internal Color GridColor = Color.FromArgb(0xE6, 0xE6, 0xE6);

        /// <summary>Colours given to series added without a colour of their own.</summary>
        public Palette Palette { get; set; } = Palette.OneHalfDark;

        /// <summary>The bottom axis.</summary>
        public Axis XAxis { get; } = new Axis(ticks: true, grid: true);

        /// <summary>The left axis (y axis index 0).</summary>
        public Axis YAxis { get; } = new Axis(ticks: true, grid: true);

        /// <summary>The right axis (y axis index 1); its ticks are off until Ticks(true).</summary>
        public Axis YAxis2 { get; } = new Axis(ticks: false, grid: false);

        /// <summary>Takes every colour of a predefined style.</summary>
        public void Style(PlotStyle style)
        {
            if (style == null)
                throw new ArgumentNullException(nameof(style));
            FigureBackground = style.FigureBackground;
            DataBackground = style.DataBackground;
            TextColor = style.TextColor;
            TickColor = style.TickColor;
            GridColor = style.GridColor;
        }

        /// <summary>Sets the colours given; the others stay as they are.</summary>
        public void Style(Color? figureBackground = null, Color? dataBackground = null)
        {
            if (figureBackground.HasValue)
                FigureBackground = figureBackground.Value;
            if (dataBackground.HasValue)
                DataBackground = dataBackground.Value;
        }

        /// <summary>Label of the left axis.</summary>
        public void YLabel(string label) => YAxis.Label(label);

        /// <summary>Sets the shown range of the x axis and of y axis <paramref name="yAxisIndex"/>
        /// (0 left, 1 right). A null bound stays as it was.</summary>
        public void SetAxisLimits(double? xMin = null, double? xMax = null, double? yMin = null, double? yMax = null,
            int xAxisIndex = 0, int yAxisIndex = 0)
        {
            Axis x = GetXAxis(xAxisIndex);
            Axis y = GetYAxis(yAxisIndex);
            if (xMin.HasValue) x.Min = xMin.Value;
            if (xMax.HasValue) x.Max = xMax.Value;
            if (yMin.HasValue) y.Min = yMin.Value;
            if (yMax.HasValue) y.Max = yMax.Value;
        }

        /// <summary>Bounds for mouse panning. This stand-in has no mouse pan/zoom, so it only checks
        /// the axis indexes and keeps nothing.</summary>
        public void SetOuterViewLimits(double xMin = double.NegativeInfinity, double xMax = double.PositiveInfinity,
            double yMin = double.NegativeInfinity, double yMax = double.PositiveInfinity,
            int xAxisIndex = 0, int yAxisIndex = 0)
        {
            GetXAxis(xAxisIndex);
            GetYAxis(yAxisIndex);
        }

        /// <summary>Adds a line through the points (xs[i], ys[i]), drawn on the left axis. Without a
        /// colour it takes the palette's next one.</summary>
        public ScatterPlot AddScatter(double[] xs, double[] ys, Color? color = null)
        {
            if (xs == null) throw new ArgumentNullException(nameof(xs));
            if (ys == null) throw new ArgumentNullException(nameof(ys));
            if (xs.Length != ys.Length)
                throw new ArgumentException("xs and ys must have the same length", nameof(ys));
            var scatter = new ScatterPlot(xs, ys, color ?? Palette.GetColor(Plottables.Count));
            Plottables.Add(scatter);
            return scatter;
        }

        /// <summary>Adds one bar per value, at x = 0, 1, 2, ..., drawn on the left axis. Without a
        /// colour it takes the palette's next one.</summary>
        public BarPlot AddBar(double[] values, Color? color = null)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));
            var bar = new BarPlot(values, color ?? Palette.GetColor(Plottables.Count));
            Plottables.Add(bar);
            return bar;
        }

        /// <summary>Removes every series.</summary>
        public void Clear() => Plottables.Clear();

        internal Axis GetXAxis(int index)
        {
            // Only index 0 is accepted here, whereas ScottPlot 4 also has a top axis, XAxis2, at x
            // axis index 1.
            if (index != 0)
                throw new ArgumentOutOfRangeException(nameof(index), "this plot has one x axis (index 0)");
            return XAxis;
        }

        internal Axis GetYAxis(int index)
        {
            switch (index)
            {
                case 0: return YAxis;
                case 1: return YAxis2;
                default: throw new ArgumentOutOfRangeException(nameof(index), "y axis index is 0 (left) or 1 (right)");
            }
        }
    }

    /// <summary>One axis: its label, shown range, tick label format and switches.</summary>
    public sealed class Axis
    {
        internal string LabelText = "";
        internal double? Min;
        internal double? Max;
        internal Func<double, string>? Formatter;
        internal bool InvertSign;
        internal bool TicksShown;
        internal bool GridShown;

        internal Axis(bool ticks, bool grid)
        {
            TicksShown = ticks;
            GridShown = grid;
        }

        /// <summary>Line widths of the tick marks.</summary>
        public AxisTicks AxisTicks { get; } = new AxisTicks();

        public void Label(string label) => LabelText = label ?? "";

        /// <summary>Smallest span a mouse zoom may reach. This stand-in has no mouse zoom, so it keeps nothing.</summary>
        public void SetZoomInLimit(double minimumSpan)
        {
            if (minimumSpan < 0)
                throw new ArgumentOutOfRangeException(nameof(minimumSpan));
        }

        /// <summary>Text of each tick label, from the tick's position.</summary>
        public void TickLabelFormat(Func<double, string> tickFormatter) =>
            Formatter = tickFormatter ?? throw new ArgumentNullException(nameof(tickFormatter));

        /// <summary>With invertSign the tick's position is negated before it is formatted.</summary>
        public void TickLabelNotation(bool invertSign) => InvertSign = invertSign;

        public void Ticks(bool enable) => TicksShown = enable;

        public void Grid(bool enable) => GridShown = enable;

        internal string FormatTick(double position)
        {
            double value = InvertSign ? -position : position;
            return Formatter != null ? Formatter(value) : value.ToString();
        }
    }

    public sealed class AxisTicks
    {
        public float MajorLineWidth { get; set; } = 1;
        public float MinorLineWidth { get; set; } = 1;
    }

    /// <summary>A line through points, with a dot at each point.</summary>
    public sealed class ScatterPlot
    {
        internal readonly double[] Xs;
        internal readonly double[] Ys;
        internal readonly Color Color;

        internal ScatterPlot(double[] xs, double[] ys, Color color)
        {
            Xs = xs;
            Ys = ys;
            Color = color;
        }

        public double LineWidth { get; set; } = 1;
    }

    /// <summary>Bars at x = 0, 1, 2, ... rising from 0 to each value.</summary>
    public sealed class BarPlot
    {
        internal readonly double[] Values;
        internal readonly Color Color;

        internal BarPlot(double[] values, Color color)
        {
            Values = values;
            Color = color;
        }
    }

    /// <summary>A list of series colours.</summary>
    public sealed class Palette
    {
        /// <summary>The colours of the One Half Dark colour scheme.</summary>
        public static Palette OneHalfDark { get; } = new Palette("#e06c75", "#98c379", "#e5c07b", "#61aff0", "#c678dd", "#56b6c2");

        private readonly Color[] colors;

        private Palette(params string[] htmlColors)
        {
            colors = Array.ConvertAll(htmlColors, ColorTranslator.FromHtml);
        }

        internal Color GetColor(int index) => colors[index % colors.Length];
    }

    /// <summary>A set of plot colours, as given to Plot.Style.</summary>
    public sealed class PlotStyle
    {
        internal readonly Color FigureBackground;
        internal readonly Color DataBackground;
        internal readonly Color TextColor;
        internal readonly Color TickColor;
        internal readonly Color GridColor;

        internal PlotStyle(string figureBackground, string dataBackground, string text, string tick, string grid)
        {
            FigureBackground = ColorTranslator.FromHtml(figureBackground);
            DataBackground = ColorTranslator.FromHtml(dataBackground);
            TextColor = ColorTranslator.FromHtml(text);
            TickColor = ColorTranslator.FromHtml(tick);
            GridColor = ColorTranslator.FromHtml(grid);
        }
    }

    /// <summary>Predefined styles.</summary>
    public static class Style
    {
        /// <summary>Grey backgrounds with light text.</summary>
        public static PlotStyle Gray1 { get; } = new PlotStyle("#31363a", "#3a4149", "#d3d3d3", "#757a80", "#444b52");
    }
}
