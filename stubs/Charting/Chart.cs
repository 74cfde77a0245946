// Stand-in for System.Windows.Forms.DataVisualization.Charting (the framework's chart control) where
// the framework's own is missing: Mono ships that assembly with nearly every member throwing
// NotImplementedException (ChartAreas.Add, Points.AddXY, BeginInit, SaveImage, PixelPositionToValue).
// It holds the members 005's measuring window (Form_Measuring) calls and does their work: chart areas
// with primary and secondary Y axes laid over each other, line series over a time axis, grid, tick
// labels (through FormatNumber), legend, markers and point labels, pixel/value conversion, PostPaint,
// and saving the picture. brilavio.csproj compiles it in place of the framework reference off Windows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum DateTimeIntervalType { Auto, Years, Months, Weeks, Days, Hours, Minutes, Seconds }
    [Flags]
    public enum LabelAutoFitStyles { None = 0, DecreaseFont = 2, LabelsAngleStep30 = 8, LabelsAngleStep90 = 32, WordWrap = 64, StaggeredLabels = 128 }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisName { X, Y, X2, Y2 }
    public enum AxisType { Primary, Secondary }
    public enum TextOrientation { Stacked }
    public enum IntervalAutoMode { VariableCount }
    /// <summary>
    /// Only Line exists here, and every series is drawn as a line; the library's enum has many
    /// chart types.
    /// </summary>
    public enum SeriesChartType { Line }
    public enum ChartValueType { DateTime }
    public enum LabelOutsidePlotAreaStyle { No }
    public enum LineAnchorCapStyle { None }
    public enum LabelCalloutStyle { None }
    [Flags]
    public enum LabelAlignmentStyles { TopRight = 32 }
    public enum MarkerStyle { None, Circle }
    public enum Docking { Right, Bottom }
    public enum ChartElementType { AxisLabels }
    public enum ChartImageFormat { Jpeg, Png }

    /// <summary>A rectangle in percent: of the chart for ChartArea.Position, of the area for InnerPlotPosition.</summary>
    public class ElementPosition
    {
        public ElementPosition() { Auto = true; }
        public ElementPosition(float x, float y, float width, float height) { FromRectangleF(new RectangleF(x, y, width, height)); }
        /// <summary>True until set; the chart then fills in the values it lays out.</summary>
        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
        public void FromRectangleF(RectangleF r) { X = r.X; Y = r.Y; Width = r.Width; Height = r.Height; Auto = false; }
        internal void SetAuto(RectangleF r) { X = r.X; Y = r.Y; Width = r.Width; Height = r.Height; }
    }

    public class Grid { public bool Enabled { get; set; } = true; public Color LineColor { get; set; } = Color.Black; }
    public class TickMark
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public float Size { get; set; } = 1;
    }
    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public string Format { get; set; } = "";
    }
    /// <summary>
    /// Zoomable and the Cursor settings are kept but do nothing here. The library lets the user
    /// zoom, scroll and select with the mouse.
    /// </summary>
    public class AxisScaleView { public bool Zoomable { get; set; } = true; }
    public class Cursor
    {
        public bool AutoScroll { get; set; }
        public double Interval { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Red;
        public int LineWidth { get; set; } = 1;
        public Color SelectionColor { get; set; } = Color.LightGray;
    }

    public class Axis
    {
        internal ChartArea Area;
        internal double ViewMin = double.NaN, ViewMax = double.NaN;
        internal RectangleF Plot;

        internal Axis(ChartArea area, AxisName name) { Area = area; AxisName = name; }
        public AxisName AxisName { get; }
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public DateTimeIntervalType IntervalType { get; set; }
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        /// <summary>
        /// The auto-fit settings and TextOrientation are kept but ignored here: labels are never
        /// turned, shrunk, wrapped or staggered as the library does.
        /// </summary>
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        /// <summary>
        /// Tick marks are never drawn by this stub, whatever these settings say; the library draws
        /// the enabled ones.
        /// </summary>
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public object Tag { get; set; }
        /// <summary>
        /// The title is stored but never drawn here; the library draws it beside the axis.
        /// </summary>
        public string Title { get; set; } = "";
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;
        /// <summary>NaN: taken from the data.</summary>
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;

        internal bool IsX => AxisName == AxisName.X || AxisName == AxisName.X2;

        public double PixelPositionToValue(double position)
        {
            Area.Chart?.LayoutAreas();
            if (IsX)
                return ViewMin + (position - Plot.Left) / Plot.Width * (ViewMax - ViewMin);
            return ViewMin + (Plot.Bottom - position) / Plot.Height * (ViewMax - ViewMin);
        }

        public double ValueToPixelPosition(double value)
        {
            Area.Chart?.LayoutAreas();
            if (IsX)
                return Plot.Left + (value - ViewMin) / (ViewMax - ViewMin) * Plot.Width;
            return Plot.Bottom - (value - ViewMin) / (ViewMax - ViewMin) * Plot.Height;
        }
    }

    public class ChartArea
    {
        internal Chart Chart;
        public ChartArea() : this("") { }
        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this, AxisName.X);
            AxisX2 = new Axis(this, AxisName.X2) { Enabled = AxisEnabled.False };
            AxisY = new Axis(this, AxisName.Y);
            AxisY2 = new Axis(this, AxisName.Y2) { Enabled = AxisEnabled.False };
        }
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition Position { get; set; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Black;
    }

    public class DataPoint
    {
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series mSeries;
        internal DataPointCollection(Series series) { mSeries = series; }
        // New points are drawn on the next paint.
        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); mSeries.Chart?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); mSeries.Chart?.Invalidate(); }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            // Only the first Y value is kept here; the library stores every Y value given.
            return AddXY(ToDouble(xValue), ToDouble(yValue[0]));
        }

        private static double ToDouble(object v)
        {
            if (v is DateTime dt) return dt.ToOADate();
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }
    }

    public class SmartLabelStyle
    {
        public bool Enabled { get; set; } = true;
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
        public bool IsMarkerOverlappingAllowed { get; set; }
        public bool IsOverlappedHidden { get; set; } = true;
        public Color CalloutLineColor { get; set; } = Color.Black;
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; }
        public LabelCalloutStyle CalloutStyle { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; }
        public double MaxMovingDistance { get; set; }
        public double MinMovingDistance { get; set; }
    }

    public class Series
    {
        internal Chart Chart;
        public Series(string name) { Name = name; Points = new DataPointCollection(this); }
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        /// <summary>
        /// An empty colour stays empty here. RenderArea skips such a series and its legend swatch
        /// is transparent, while the library assigns it a palette colour.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public ChartValueType XValueType { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        /// <summary>
        /// Kept but ignored. Point labels are drawn at a fixed offset above and right of each
        /// point, without the library's moving, hiding of overlaps or callout lines.
        /// </summary>
        public SmartLabelStyle SmartLabelStyle { get; set; } = new SmartLabelStyle();
        public DataPointCollection Points { get; }
        /// <summary>Name of the area it is drawn in; the first area when empty.</summary>
        public string ChartArea { get; set; } = "";
        public AxisType YAxisType { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
    }

    public class Legend
    {
        public Legend() { }
        public string Name { get; set; }
        /// <summary>
        /// Docking and Name are ignored: the legend is always one row along the bottom of the
        /// chart. The library places it at the docked side, which is right by default.
        /// </summary>
        public Docking Docking { get; set; } = Docking.Right;
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart mChart;
        internal ChartAreaCollection(Chart chart) { mChart = chart; }
        public ChartArea Add(string name)
        {
            var area = new ChartArea(name);
            Add(area);
            return area;
        }
        public ChartArea FindByName(string name) => this.FirstOrDefault(x => x.Name == name);
        protected override void InsertItem(int index, ChartArea item) { item.Chart = mChart; base.InsertItem(index, item); mChart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); mChart.Invalidate(); }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart mChart;
        internal SeriesCollection(Chart chart) { mChart = chart; }
        protected override void InsertItem(int index, Series item) { item.Chart = mChart; base.InsertItem(index, item); mChart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); mChart.Invalidate(); }
    }

    public class LegendCollection : Collection<Legend> { }

    public class ChartGraphics
    {
        internal ChartGraphics(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(Chart chart, ChartGraphics g) { Chart = chart; ChartGraphics = g; }
        public Chart Chart { get; }
        public ChartGraphics ChartGraphics { get; }
    }

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(Axis axis, double newPosition) { Axis = axis; NewPosition = newPosition; }
        public Axis Axis { get; }
        public double NewPosition { get; }
    }

    public class FormatNumberEventArgs : EventArgs
    {
        internal FormatNumberEventArgs(ChartElementType type, string format, double value, string localized)
        {
            ElementType = type; Format = format; Value = value; LocalizedValue = localized;
        }
        public ChartElementType ElementType { get; }
        public string Format { get; }
        public double Value { get; }
        public string LocalizedValue { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public LegendCollection Legends { get; } = new LegendCollection();

        /// <summary>
        /// Never raised by this stub, which does no zooming or scrolling; the library raises it
        /// after the user changes an axis view.
        /// </summary>
        public event EventHandler<ViewEventArgs> AxisViewChanged;
        public event EventHandler<ChartPaintEventArgs> PostPaint;
        public event EventHandler<FormatNumberEventArgs> FormatNumber;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Lays the areas out (their automatic positions and axis ranges), then updates the window.</summary>
        public new void Update()
        {
            LayoutAreas();
            base.Update();
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height)))
            {
                using (var g = Graphics.FromImage(bmp))
                    Render(g);
                bmp.Save(imageFileName, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
        }

        private bool HasLegend => Legends.Count > 0 && Series.Any(s => s.IsVisibleInLegend && s.Points.Count > 0);

        private IEnumerable<Series> SeriesOf(ChartArea area)
        {
            return Series.Where(s => s.ChartArea == area.Name || (string.IsNullOrEmpty(s.ChartArea) && ChartAreas.Count > 0 && ChartAreas[0] == area));
        }

        /// <summary>
        /// Fills in the automatic positions (every area over the whole chart above the legend, the
        /// plot inside it with room for the labels) and the axes' ranges: the set limits, else
        /// those of the area's data.
        /// </summary>
        internal void LayoutAreas()
        {
            float legendPct = HasLegend && ClientSize.Height > 0 ? Math.Min(30f, 22f * 100f / ClientSize.Height) : 0;
            foreach (var area in ChartAreas)
            {
                if (area.Position.Auto)
                    area.Position.SetAuto(new RectangleF(0, 0, 100, 100 - legendPct));
                if (area.InnerPlotPosition.Auto)
                {
                    float left = area.AxisY.Enabled == AxisEnabled.False ? 3 : 9;
                    float right = area.AxisY2.Enabled == AxisEnabled.True ? 9 : 3;
                    area.InnerPlotPosition.SetAuto(new RectangleF(left, 4, 100 - left - right, 82));
                }
                RectangleF a = Percent(area.Position.ToRectangleF(), new RectangleF(0, 0, ClientSize.Width, ClientSize.Height));
                RectangleF plot = Percent(area.InnerPlotPosition.ToRectangleF(), a);
                var series = SeriesOf(area).Where(s => s.Points.Count > 0).ToList();
                SetRange(area.AxisX, plot, series.SelectMany(s => s.Points).Select(p => p.XValue), true);
                SetRange(area.AxisX2, plot, series.SelectMany(s => s.Points).Select(p => p.XValue), true);
                SetRange(area.AxisY, plot, series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValues[0]), false);
                SetRange(area.AxisY2, plot, series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValues[0]), false);
            }
        }

        private static RectangleF Percent(RectangleF pct, RectangleF of)
        {
            return new RectangleF(of.X + of.Width * pct.X / 100f, of.Y + of.Height * pct.Y / 100f, of.Width * pct.Width / 100f, of.Height * pct.Height / 100f);
        }

        private static void SetRange(Axis axis, RectangleF plot, IEnumerable<double> values, bool isX)
        {
            axis.Plot = plot;
            var list = values.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            double min = list.Count > 0 ? list.Min() : 0, max = list.Count > 0 ? list.Max() : 1;
            if (!isX)
            {
                if (axis.IsStartedFromZero) { min = Math.Min(0, min); max = Math.Max(0, max); }
                double pad = (max - min) * 0.05;
                if (pad == 0) pad = Math.Abs(max) * 0.05 + 1;
                min -= pad; max += pad;
            }
            else if (max == min)
            {
                min -= 1.0 / 24 / 60; max += 1.0 / 24 / 60;
            }
            axis.ViewMin = double.IsNaN(axis.Minimum) ? min : axis.Minimum;
            axis.ViewMax = double.IsNaN(axis.Maximum) ? max : axis.Maximum;
            if (axis.ViewMax <= axis.ViewMin) axis.ViewMax = axis.ViewMin + 1;
        }

        private void Render(Graphics g)
        {
            LayoutAreas();
            g.Clear(BackColor);
            foreach (var area in ChartAreas)
                RenderArea(g, area);
            if (HasLegend)
                RenderLegend(g);
            // Raised once per paint, after everything is drawn. The library raises PostPaint for
            // each chart element in turn and names that element in the arguments.
            PostPaint?.Invoke(this, new ChartPaintEventArgs(this, new ChartGraphics(g)));
        }

        private void RenderArea(Graphics g, ChartArea area)
        {
            RectangleF plot = area.AxisX.Plot;
            if (area.BackColor.A != 0)
                using (var b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);
            bool xOn = area.AxisX.Enabled != AxisEnabled.False, yOn = area.AxisY.Enabled != AxisEnabled.False, y2On = area.AxisY2.Enabled == AxisEnabled.True;
            if (xOn) DrawXAxis(g, area.AxisX, plot);
            if (yOn) DrawYAxis(g, area.AxisY, plot, false);
            if (y2On) DrawYAxis(g, area.AxisY2, plot, true);
            if (area.BorderColor.A != 0 && (xOn || yOn))
                using (var p = new Pen(area.BorderColor)) g.DrawRectangle(p, plot.X, plot.Y, plot.Width, plot.Height);

            var clip = g.Clip;
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (var s in SeriesOf(area))
            {
                if (s.Color.A == 0 || s.Points.Count == 0) continue;
                Axis y = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                var pts = s.Points.Select(p => new PointF((float)Map(area.AxisX, p.XValue), (float)Map(y, p.YValues[0]))).ToArray();
                using (var pen = new Pen(s.Color, Math.Max(1, s.BorderWidth)))
                {
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                }
                using (var brush = new SolidBrush(s.Color))
                {
                    for (int i = 0; i < pts.Length; i++)
                    {
                        if (s.MarkerStyle != MarkerStyle.None && s.MarkerSize > 0)
                            g.FillEllipse(brush, pts[i].X - s.MarkerSize / 2f, pts[i].Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                        if (s.IsValueShownAsLabel)
                            g.DrawString(s.Points[i].YValues[0].ToString(CultureInfo.CurrentCulture), s.Font, Brushes.Black, pts[i].X + 2, pts[i].Y - s.Font.Height - 2);
                    }
                }
            }
            g.Clip = clip;
        }

        private static double Map(Axis axis, double v)
        {
            if (axis.IsX) return axis.Plot.Left + (v - axis.ViewMin) / (axis.ViewMax - axis.ViewMin) * axis.Plot.Width;
            return axis.Plot.Bottom - (v - axis.ViewMin) / (axis.ViewMax - axis.ViewMin) * axis.Plot.Height;
        }

        private void DrawXAxis(Graphics g, Axis axis, RectangleF plot)
        {
            using (var grid = new Pen(axis.MajorGrid.LineColor))
            {
                foreach (double v in XTicks(axis))
                {
                    float x = (float)Map(axis, v);
                    if (x < plot.Left - 0.5f || x > plot.Right + 0.5f) continue;
                    if (axis.MajorGrid.Enabled) g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    if (!axis.LabelStyle.Enabled) continue;
                    string text = Label(axis, v);
                    var size = g.MeasureString(text, axis.LabelStyle.Font);
                    g.DrawString(text, axis.LabelStyle.Font, Brushes.Black, x - size.Width / 2, plot.Bottom + 3);
                }
            }
            if (axis.LineWidth > 0)
                using (var p = new Pen(axis.LineColor, axis.LineWidth)) g.DrawLine(p, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
        }

        private void DrawYAxis(Graphics g, Axis axis, RectangleF plot, bool right)
        {
            double step = NiceStep((axis.ViewMax - axis.ViewMin) / 5);
            using (var grid = new Pen(axis.MajorGrid.LineColor))
            {
                for (double v = Math.Ceiling(axis.ViewMin / step) * step; v <= axis.ViewMax + step / 1e6; v += step)
                {
                    float y = (float)Map(axis, v);
                    if (axis.MajorGrid.Enabled) g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    if (!axis.LabelStyle.Enabled) continue;
                    string text = Label(axis, Math.Abs(v) < step / 1e6 ? 0 : v);
                    var size = g.MeasureString(text, axis.LabelStyle.Font);
                    g.DrawString(text, axis.LabelStyle.Font, Brushes.Black, right ? plot.Right + 3 : plot.Left - size.Width - 3, y - size.Height / 2);
                }
            }
            if (axis.LineWidth > 0)
            {
                float x = right ? plot.Right : plot.Left;
                using (var p = new Pen(axis.LineColor, axis.LineWidth)) g.DrawLine(p, x, plot.Top, x, plot.Bottom);
            }
        }

        private static double NiceStep(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        /// <summary>Ticks of a time axis from its interval and interval type (one sixth of the range when unset).</summary>
        private static IEnumerable<double> XTicks(Axis axis)
        {
            double interval = axis.Interval > 0 ? axis.Interval : 0;
            if (interval == 0 || axis.IntervalType == DateTimeIntervalType.Auto)
            {
                double step = interval > 0 ? interval : NiceStep((axis.ViewMax - axis.ViewMin) / 6);
                for (double v = Math.Ceiling(axis.ViewMin / step) * step; v <= axis.ViewMax; v += step)
                    yield return v;
                yield break;
            }
            DateTime start = DateTime.FromOADate(axis.ViewMin), end = DateTime.FromOADate(axis.ViewMax);
            DateTime t = Align(start, axis.IntervalType);
            for (int guard = 0; t <= end && guard < 500; guard++)
            {
                if (t >= start) yield return t.ToOADate();
                t = Next(t, axis.IntervalType, interval);
            }
        }

        private static DateTime Align(DateTime t, DateTimeIntervalType type)
        {
            switch (type)
            {
                case DateTimeIntervalType.Years: return new DateTime(t.Year, 1, 1);
                case DateTimeIntervalType.Months: return new DateTime(t.Year, t.Month, 1);
                case DateTimeIntervalType.Weeks:
                case DateTimeIntervalType.Days: return t.Date;
                case DateTimeIntervalType.Hours: return t.Date.AddHours(t.Hour);
                case DateTimeIntervalType.Minutes: return t.Date.AddHours(t.Hour).AddMinutes(t.Minute);
                default: return t.Date.AddHours(t.Hour).AddMinutes(t.Minute).AddSeconds(t.Second);
            }
        }

        private static DateTime Next(DateTime t, DateTimeIntervalType type, double n)
        {
            switch (type)
            {
                case DateTimeIntervalType.Years: return t.AddYears((int)Math.Max(1, n));
                case DateTimeIntervalType.Months: return t.AddMonths((int)Math.Max(1, n));
                case DateTimeIntervalType.Weeks: return t.AddDays(7 * n);
                case DateTimeIntervalType.Days: return t.AddDays(n);
                case DateTimeIntervalType.Hours: return t.AddHours(n);
                case DateTimeIntervalType.Minutes: return t.AddMinutes(n);
                default: return t.AddSeconds(n);
            }
        }

        private static readonly Regex FormatItem = new Regex(@"\{([^{}]*)\}");

        /// <summary>
        /// A label by the axis' format: "{0:...}" is a composite format (of the date on a time
        /// axis), "{...}" a number format, anything else is passed to FormatNumber as it is.
        /// </summary>
        private string Label(Axis axis, double v)
        {
            // A format without braces, such as "HH:mm", is shown here as its literal text, where
            // the library applies it to the value. With an empty format, any X value above 1 is
            // shown as a date whatever the series' XValueType says.
            string format = axis.LabelStyle.Format ?? "";
            string text;
            if (Regex.IsMatch(format, @"\{0(:[^{}]*)?\}"))
                text = string.Format(CultureInfo.CurrentCulture, format, axis.IsX ? (object)DateTime.FromOADate(v) : v);
            else if (FormatItem.IsMatch(format))
                text = FormatItem.Replace(format, m => v.ToString(m.Groups[1].Value, CultureInfo.CurrentCulture));
            else if (format.Length == 0)
                text = axis.IsX && v > 1 ? DateTime.FromOADate(v).ToString("g", CultureInfo.CurrentCulture) : v.ToString("G6", CultureInfo.CurrentCulture);
            else
                text = format;
            var e = new FormatNumberEventArgs(ChartElementType.AxisLabels, format, v, text);
            FormatNumber?.Invoke(this, e);
            return e.LocalizedValue;
        }

        private void RenderLegend(Graphics g)
        {
            float x = 10, y = ClientSize.Height - 20;
            foreach (var s in Series.Where(s => s.IsVisibleInLegend && s.Points.Count > 0))
            {
                var size = g.MeasureString(s.Name, Font);
                using (var b = new SolidBrush(s.Color)) g.FillRectangle(b, x, y + 4, 12, 8);
                g.DrawString(s.Name, Font, Brushes.Black, x + 15, y);
                x += 25 + size.Width;
            }
        }
    }
}
