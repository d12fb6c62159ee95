// Stand-in (not part of the product) for the chart elements of System.Windows.Forms.DataVisualization.Charting:
// Mono's assembly of that name is unimplemented. Only the members the project uses, with the real ones' meaning.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Mimics the Charting chart elements for a chart control. The named collections set each
    /// element's Chart and call Chart.Invalidate on every change. Each area owns four axes, each
    /// with its own scale view, and two cursors. An axis turns values into pixels through the
    /// area's Plot rectangle from the last layout. The enums hold only a few of the library's
    /// members; SeriesChartType, for one, has only Line.
    /// </summary>
    public enum GradientStyle { None, LeftRight, TopBottom, Center }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1 }
    public enum DateTimeIntervalType { Auto, Number }
    public enum AxisEnabled { Auto, True, False }
    public enum TextOrientation { Auto, Rotated270 }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartColorPalette { None }
    public enum SeriesChartType { Line }

    /// <summary>Named elements of a chart; a change redraws the chart that holds them.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal Chart Chart;
        internal ChartNamedElementCollection(Chart chart) { Chart = chart; }
        public T this[string name]
        {
            get { foreach (T e in this) if (e.Name == name) return e; throw new ArgumentException("'" + name + "' not found"); }
        }
        protected override void InsertItem(int index, T item) { item.Chart = Chart; base.InsertItem(index, item); Chart.Invalidate(); }
        protected override void SetItem(int index, T item) { item.Chart = Chart; base.SetItem(index, item); Chart.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Chart.Invalidate(); }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }
        public Series Add(string name) { var s = new Series(name); Add(s); return s; }
    }

    public abstract class ChartElement
    {
        internal Chart Chart;
        string name = "";
        public string Name { get { return name; } set { name = value; Changed(); } }
        internal void Changed() { if (Chart != null) Chart.Invalidate(); }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true); AxisY = new Axis(this, false);
            AxisX2 = new Axis(this, true); AxisY2 = new Axis(this, false);
            CursorX = new Cursor(AxisX); CursorY = new Cursor(AxisY);
        }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        /// <summary>Plot rectangle of the last layout (pixels of the chart control).</summary>
        internal RectangleF Plot;

        internal IEnumerable<Series> SeriesHere()
        {
            if (Chart == null) yield break;
            foreach (Series s in Chart.Series)
                if (s.ChartArea == Name || (s.ChartArea == "" && Chart.ChartAreas.IndexOf(this) == 0)) yield return s;
        }
    }

    public class LabelStyle { public string Format { get; set; } = ""; }
    public class Grid { public bool Enabled { get; set; } public Color LineColor { get; set; } = Color.Black; }
    public class TickMark : Grid { }
    public class AxisScrollBar { public double Size { get; set; } = 14; }

    public class Axis
    {
        internal readonly ChartArea Area;
        internal readonly bool IsX;
        double minimum = double.NaN, maximum = double.NaN;
        string title = "";
        internal Axis(ChartArea area, bool isX)
        {
            Area = area; IsX = isX; ScaleView = new AxisScaleView(this);
            MajorGrid.Enabled = MajorTickMark.Enabled = true;
        }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public string Title { get { return title; } set { title = value ?? ""; Area.Changed(); } }
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public string ToolTip { get; set; }
        public AxisEnabled Enabled { get; set; }
        public Color InterlacedColor { get; set; }
        public TextOrientation TextOrientation { get; set; }

        /// <summary>The set limit, or while it is NaN the one scaled from the data, as the real axis reports after drawing.</summary>
        public double Minimum { get { return double.IsNaN(minimum) ? AutoRange()[0] : minimum; } set { minimum = value; Area.Changed(); } }
        public double Maximum { get { return double.IsNaN(maximum) ? AutoRange()[1] : maximum; } set { maximum = value; Area.Changed(); } }

        /// <summary>Data range of the area's series on this axis, widened to whole intervals (and to 0 when IsStartedFromZero).</summary>
        double[] AutoRange()
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in Area.SeriesHere())
                foreach (DataPoint p in s.Points.Snapshot())
                {
                    double v = IsX ? p.XValue : p.YValues[0];
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    if (v < lo) lo = v;
                    if (v > hi) hi = v;
                }
            if (lo > hi) { lo = 0; hi = 1; }
            if (!double.IsNaN(minimum)) lo = minimum;
            if (!double.IsNaN(maximum)) hi = maximum;
            if (IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            if (lo == hi) { lo -= 1; hi += 1; }
            double step = NiceStep((hi - lo) / 10);
            if (double.IsNaN(minimum)) lo = Math.Floor(lo / step) * step;
            if (double.IsNaN(maximum)) hi = Math.Ceiling(hi / step) * step;
            return new[] { lo, hi };
        }

        internal static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        double PixelStart { get { return IsX ? Area.Plot.Left : Area.Plot.Bottom; } }
        double PixelLength { get { return IsX ? Area.Plot.Width : -Area.Plot.Height; } }

        /// <summary>Axis value at a pixel coordinate of the chart control, by the visible view.</summary>
        public double PixelPositionToValue(double position)
        {
            Area.Chart?.LayoutNow();
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            return lo + (position - PixelStart) / PixelLength * (hi - lo);
        }

        /// <summary>Pixel coordinate of the chart control where an axis value is drawn.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            Area.Chart?.LayoutNow();
            return ToPixel(axisValue);
        }

        internal double ToPixel(double v)
        {
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            return PixelStart + (v - lo) / (hi - lo) * PixelLength;
        }
    }

    /// <summary>The visible part of an axis; Zoom remembers the earlier views for ZoomReset.</summary>
    public class AxisScaleView
    {
        readonly Axis axis;
        readonly Stack<double[]> history = new Stack<double[]>();
        double position = double.NaN, size = double.NaN;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        public DateTimeIntervalType SizeType { get; set; }
        public bool IsZoomed { get { return !double.IsNaN(size) && size != 0 && !double.IsNaN(position); } }
        public double Position
        {
            get { return position; }
            set
            {
                // Kept inside the axis range like the real view.
                if (!double.IsNaN(size)) value = Math.Max(axis.Minimum, Math.Min(value, axis.Maximum - size));
                position = value; axis.Area.Changed();
            }
        }
        public double Size { get { return size; } set { size = value; axis.Area.Changed(); } }
        public double ViewMinimum { get { return IsZoomed ? position : axis.Minimum; } }
        public double ViewMaximum { get { return IsZoomed ? position + size : axis.Maximum; } }

        public void Zoom(double viewStart, double viewEnd)
        {
            history.Push(new[] { position, size });
            size = Math.Abs(viewEnd - viewStart);
            Position = Math.Min(viewStart, viewEnd);
        }

        /// <summary>Undoes the last zoom.</summary>
        public void ZoomReset() { ZoomReset(1); }

        /// <summary>Undoes that many zooms; 0 undoes them all.</summary>
        public void ZoomReset(int numberOfViews)
        {
            double[] v = null;
            int n = numberOfViews <= 0 ? history.Count : numberOfViews;
            while (history.Count > 0 && n-- > 0) v = history.Pop();
            if (v == null) return;
            position = v[0]; size = v[1]; axis.Area.Changed();
        }
    }

    public class Cursor
    {
        readonly Axis axis;
        double position = double.NaN, selStart = double.NaN, selEnd = double.NaN;
        internal Cursor(Axis axis) { this.axis = axis; }
        internal Axis Axis { get { return axis; } }
        public double Interval { get; set; } = 1;
        public double IntervalOffset { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public double Position { get { return position; } set { position = value; axis.Area.Changed(); } }
        public double SelectionStart { get { return selStart; } set { selStart = value; axis.Area.Changed(); } }
        public double SelectionEnd { get { return selEnd; } set { selEnd = value; axis.Area.Changed(); } }

        /// <summary>Moves the cursor to a value, aligned to Interval.</summary>
        public void SetCursorPosition(double newPosition) { Position = Align(newPosition); }
        internal double Align(double v) { return Interval > 0 ? Math.Round(v / Interval) * Interval : v; }
    }

    public class Legend : ChartElement
    {
        bool enabled = true;
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Color BackColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public string DockedToChartArea { get; set; } = "NotSet";
        public Docking Docking { get; set; } = Docking.Right;
        public bool IsDockedInsideChartArea { get; set; } = true;
        public bool IsTextAutoFit { get; set; } = true;
        public int ItemColumnSpacing { get; set; } = 50;
        public float MaximumAutoSize { get; set; } = 50;
        public Color ShadowColor { get; set; }
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
    }

    public class Series : ChartElement
    {
        Color color = Color.Empty;
        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get { return color; } set { color = value; Changed(); } }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public bool IsVisibleInLegend { get; set; } = true;
        public string Legend { get; set; } = "";
    }

    public class DataPoint
    {
        /// <summary>
        /// A point holds exactly one Y value here, whereas the library's DataPoint holds as many as
        /// the series' YValuesPerPoint.
        /// </summary>
        internal DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double xValue, double yValue) { Add(new DataPoint(xValue, yValue)); return Count - 1; }

        /// <summary>Replaces the points by pairs of the two lists (as many as the shorter one holds).</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            ClearItems();
            // Only the first Y list is read and any further lists are ignored, whereas the library
            // binds each list to its own Y value of the points.
            IEnumerator ys = yValues[0].GetEnumerator();
            foreach (object x in xValue)
            {
                if (!ys.MoveNext()) break;
                Items.Add(new DataPoint(Convert.ToDouble(x), Convert.ToDouble(ys.Current)));
            }
            series.Changed();
        }

        public DataPoint FindMaxByValue() { return Find(1); }
        public DataPoint FindMinByValue() { return Find(-1); }
        DataPoint Find(int sign)
        {
            DataPoint best = null;
            foreach (DataPoint p in this)
                if (best == null || sign * p.YValues[0] > sign * best.YValues[0]) best = p;
            return best;
        }

        /// <summary>A copy for drawing, safe while a scan adds points on another thread.</summary>
        internal DataPoint[] Snapshot() { lock (Items) { var a = new DataPoint[Count]; Items.CopyTo(a, 0); return a; } }

        protected override void InsertItem(int index, DataPoint item) { lock (Items) base.InsertItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { lock (Items) base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { lock (Items) base.ClearItems(); series.Changed(); }
    }

    /// <summary>
    /// Carries only Series, whereas the library's result also reports the element type, the point
    /// index and the hit object.
    /// </summary>
    public class HitTestResult
    {
        public Series Series { get; set; }
    }
}
