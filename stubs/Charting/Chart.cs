// Stand-in (not part of the product) for the Chart control of System.Windows.Forms.DataVisualization.Charting:
// Mono's assembly of that name is unimplemented. Draws axes, legend, cursors and line series with GDI+,
// converts between pixels and values, and zooms an axis by a left-drag where its cursor allows selection.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Bitmap MeasureBitmap = new Bitmap(1, 1);
        Cursor[] selecting;
        Point dragFrom;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new SeriesCollection(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public SeriesCollection Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        /// <summary>
        /// In this stub only GradientStyle.Center is painted (see Draw), and every other style
        /// clears to plain BackColor. The library also paints top-bottom, left-right, diagonal and
        /// other gradients.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        /// <summary>
        /// Palette is stored but never read. In this stub a series with an empty Color is drawn in
        /// ForeColor, while the library gives such series colours from the palette.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>The series whose line passes within a few pixels of (x, y), the last drawn first.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only Series is ever set, and only when a drawn line segment passes within 3 pixels.
            // The library's HitTest also reports the element type, the point index, and hits on
            // legends, axes and other chart elements.
            var result = new HitTestResult();
            LayoutNow();
            foreach (ChartArea a in ChartAreas)
            {
                if (!a.Plot.Contains(x, y)) continue;
                foreach (Series s in a.SeriesHere())
                {
                    PointF[] p = Pixels(a, s);
                    for (int i = 0; i < p.Length; i++)
                        if (Distance(x, y, p[i], p[i > 0 ? i - 1 : i]) <= 3) result.Series = s;
                }
            }
            return result;
        }

        static double Distance(double x, double y, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l = dx * dx + dy * dy;
            double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / l));
            dx = a.X + t * dx - x; dy = a.Y + t * dy - y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Writes the chart as drawn on screen to a file.</summary>
        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g);
                bmp.Save(imageFileName, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
            base.OnPaint(e);
        }

        // ---- layout -------------------------------------------------------------------------

        /// <summary>Lays out legends and plot rectangles for the present size and data.</summary>
        internal void LayoutNow()
        {
            lock (MeasureBitmap) using (Graphics g = Graphics.FromImage(MeasureBitmap)) Arrange(g);
        }

        Dictionary<Legend, RectangleF> Arrange(Graphics g)
        {
            var legends = new Dictionary<Legend, RectangleF>();
            RectangleF free = new RectangleF(0, 0, Width, Height);
            foreach (Legend l in Legends)
            {
                List<Series> items = LegendItems(l);
                if (!l.Enabled || items.Count == 0) continue;
                SizeF size = SizeF.Empty;
                foreach (Series s in items)
                {
                    SizeF t = g.MeasureString(s.Name, Font);
                    bool row = l.Docking == Docking.Top || l.Docking == Docking.Bottom;
                    size = row ? new SizeF(size.Width + t.Width + 34, Math.Max(size.Height, t.Height + 6))
                               : new SizeF(Math.Max(size.Width, t.Width + 34), size.Height + t.Height + 2);
                }
                RectangleF r;
                switch (l.Docking)
                {
                    case Docking.Top: r = new RectangleF(free.X + (free.Width - size.Width) / 2, free.Y, size.Width, size.Height); free.Y += size.Height; free.Height -= size.Height; break;
                    case Docking.Bottom: r = new RectangleF(free.X + (free.Width - size.Width) / 2, free.Bottom - size.Height, size.Width, size.Height); free.Height -= size.Height; break;
                    case Docking.Left: r = new RectangleF(free.X, free.Y, size.Width, size.Height); free.X += size.Width; free.Width -= size.Width; break;
                    default: r = new RectangleF(free.Right - size.Width, free.Y, size.Width, size.Height); free.Width -= size.Width; break;
                }
                legends[l] = r;
            }
            foreach (ChartArea a in ChartAreas)
            {
                ElementPosition p = a.Position;
                RectangleF r = p.Auto ? free : new RectangleF(Width * p.X / 100, Height * p.Y / 100, Width * p.Width / 100, Height * p.Height / 100);
                float lh = g.MeasureString("0", Font).Height, yLabels = 0;
                foreach (double v in Ticks(a.AxisY, 5))
                    yLabels = Math.Max(yLabels, g.MeasureString(Label(a.AxisY, v, 1), Font).Width);
                float left = 8 + yLabels + (a.AxisY.Title == "" ? 0 : g.MeasureString(a.AxisY.Title, a.AxisY.TitleFont).Height);
                float bottom = 8 + lh + (a.AxisX.Title == "" ? 0 : g.MeasureString(a.AxisX.Title, a.AxisX.TitleFont).Height);
                a.Plot = new RectangleF(r.X + left, r.Y + lh / 2 + 4, Math.Max(1, r.Width - left - 2 * lh), Math.Max(1, r.Height - bottom - lh / 2 - 4));
            }
            return legends;
        }

        List<Series> LegendItems(Legend l)
        {
            var items = new List<Series>();
            foreach (Series s in Series)
                if (s.IsVisibleInLegend && (s.Legend == l.Name || (s.Legend == "" && Legends.IndexOf(l) == 0))) items.Add(s);
            return items;
        }

        /// <summary>Values of the major ticks in the visible range, at a whole step chosen for the length.</summary>
        static List<double> Ticks(Axis axis, double count)
        {
            double lo = axis.ScaleView.ViewMinimum, hi = axis.ScaleView.ViewMaximum;
            var list = new List<double>();
            if (!(hi > lo) || double.IsInfinity(hi - lo)) return list;
            double step = Axis.NiceStep((hi - lo) / Math.Max(2, count));
            for (double v = Math.Ceiling(lo / step - 1e-9) * step; v <= hi + step * 1e-9 && list.Count < 100; v += step)
                list.Add(Math.Abs(v) < step * 1e-9 ? 0 : v);
            return list;
        }

        static string Label(Axis axis, double v, double step)
        {
            if (axis.LabelStyle.Format != "") return v.ToString(axis.LabelStyle.Format);
            return Math.Round(v, Math.Max(0, Math.Min(12, 1 - (int)Math.Floor(Math.Log10(step))))).ToString();
        }

        static float Clamp(double v) { return (float)Math.Max(-1e6, Math.Min(1e6, double.IsNaN(v) ? -1e6 : v)); }

        PointF[] Pixels(ChartArea a, Series s)
        {
            DataPoint[] pts = s.Points.Snapshot();
            var p = new PointF[pts.Length];
            for (int i = 0; i < pts.Length; i++)
                p[i] = new PointF(Clamp(a.AxisX.ToPixel(pts[i].XValue)), Clamp(a.AxisY.ToPixel(pts[i].YValues[0])));
            return p;
        }

        // ---- drawing ------------------------------------------------------------------------

        void Draw(Graphics g)
        {
            var all = new Rectangle(0, 0, Math.Max(1, Width), Math.Max(1, Height));
            if (BackGradientStyle == GradientStyle.Center)
                using (var b = new LinearGradientBrush(all, BackColor, BackSecondaryColor, 0f))
                {
                    b.SetBlendTriangularShape(0.5f);
                    g.FillRectangle(b, all);
                }
            else g.Clear(BackColor);
            foreach (var l in Arrange(g)) DrawLegend(g, l.Key, l.Value);
            foreach (ChartArea a in ChartAreas) DrawArea(g, a);
        }

        void DrawLegend(Graphics g, Legend l, RectangleF r)
        {
            if (l.BackColor.A > 0) using (var b = new SolidBrush(l.BackColor)) g.FillRectangle(b, r);
            bool row = l.Docking == Docking.Top || l.Docking == Docking.Bottom;
            float x = r.X, y = r.Y;
            foreach (Series s in LegendItems(l))
            {
                SizeF t = g.MeasureString(s.Name, Font);
                using (var pen = new Pen(s.Color.IsEmpty ? ForeColor : s.Color, 2))
                    g.DrawLine(pen, x + 4, y + 3 + t.Height / 2, x + 28, y + 3 + t.Height / 2);
                using (var b = new SolidBrush(ForeColor)) g.DrawString(s.Name, Font, b, x + 30, y + 3);
                if (row) x += t.Width + 34; else y += t.Height + 2;
            }
        }

        void DrawArea(Graphics g, ChartArea a)
        {
            RectangleF p = a.Plot;
            if (a.BackColor.A > 0) using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
            DrawAxis(g, a.AxisX, p);
            DrawAxis(g, a.AxisY, p);

            GraphicsState state = g.Save();
            g.SetClip(p);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // In this stub every series is drawn as connected straight lines, or as a small square
            // when it has one point. The library draws each series according to its ChartType.
            foreach (Series s in a.SeriesHere())
            {
                if (s.Color.A == 0 && !s.Color.IsEmpty) continue;
                PointF[] pts = Pixels(a, s);
                using (var pen = new Pen(s.Color.IsEmpty ? ForeColor : s.Color))
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                    else if (pts.Length == 1) g.DrawRectangle(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
            }
            g.SmoothingMode = SmoothingMode.None;
            foreach (Cursor c in new[] { a.CursorX, a.CursorY })
            {
                bool x = c == a.CursorX;
                float s0 = (float)c.Axis.ToPixel(c.SelectionStart), s1 = (float)c.Axis.ToPixel(c.SelectionEnd);
                if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd) && s0 != s1)
                    using (var b = new SolidBrush(Color.FromArgb(120, Color.LightGray)))
                        g.FillRectangle(b, x ? Math.Min(s0, s1) : p.X, x ? p.Y : Math.Min(s0, s1), x ? Math.Abs(s1 - s0) : p.Width, x ? p.Height : Math.Abs(s1 - s0));
                if (double.IsNaN(c.Position)) continue;
                float v = Clamp(c.Axis.ToPixel(c.Position));
                using (var pen = new Pen(c.LineColor))
                    if (x) g.DrawLine(pen, v, p.Top, v, p.Bottom); else g.DrawLine(pen, p.Left, v, p.Right, v);
            }
            g.Restore(state);
        }

        void DrawAxis(Graphics g, Axis axis, RectangleF p)
        {
            bool x = axis.IsX;
            List<double> ticks = Ticks(axis, (x ? p.Width / 100 : p.Height / 50));
            double step = ticks.Count > 1 ? ticks[1] - ticks[0] : 1;
            using (var grid = new Pen(axis.MajorGrid.LineColor))
            using (var minorGrid = new Pen(axis.MinorGrid.LineColor))
            using (var tick = new Pen(axis.MajorTickMark.LineColor))
            using (var minorTick = new Pen(axis.MinorTickMark.LineColor))
            using (var text = new SolidBrush(ForeColor))
            {
                double lo = axis.ScaleView.ViewMinimum, hi = axis.ScaleView.ViewMaximum;
                if (ticks.Count > 0)
                    for (double v = ticks[0] - step; v <= hi; v += step / 5)
                    {
                        if (v < lo) continue;
                        float c = (float)axis.ToPixel(v);
                        bool major = Math.Abs(Math.IEEERemainder(v - ticks[0], step)) < step * 1e-6;
                        if (major ? axis.MajorGrid.Enabled : axis.MinorGrid.Enabled)
                            if (x) g.DrawLine(major ? grid : minorGrid, c, p.Top, c, p.Bottom); else g.DrawLine(major ? grid : minorGrid, p.Left, c, p.Right, c);
                        float len = major ? 5 : 3;
                        if (major ? axis.MajorTickMark.Enabled : axis.MinorTickMark.Enabled)
                            if (x) g.DrawLine(major ? tick : minorTick, c, p.Bottom, c, p.Bottom + len); else g.DrawLine(major ? tick : minorTick, p.Left - len, c, p.Left, c);
                        if (!major) continue;
                        string s = Label(axis, v, step);
                        SizeF t = g.MeasureString(s, Font);
                        if (x) g.DrawString(s, Font, text, c - t.Width / 2, p.Bottom + 6);
                        else g.DrawString(s, Font, text, p.Left - 6 - t.Width, c - t.Height / 2);
                    }
                using (var line = new Pen(axis.LineColor))
                    if (x) g.DrawLine(line, p.Left, p.Bottom, p.Right, p.Bottom); else g.DrawLine(line, p.Left, p.Top, p.Left, p.Bottom);
                if (axis.Title == "") return;
                SizeF ts = g.MeasureString(axis.Title, axis.TitleFont);
                float lh = g.MeasureString("0", Font).Height;
                if (x) { g.DrawString(axis.Title, axis.TitleFont, text, p.X + (p.Width - ts.Width) / 2, p.Bottom + 6 + lh); return; }
                float labels = 0;
                foreach (double v in ticks) labels = Math.Max(labels, g.MeasureString(Label(axis, v, step), Font).Width);
                GraphicsState state = g.Save();
                g.TranslateTransform(Math.Max(ts.Height, p.Left - 8 - labels), p.Y + (p.Height + ts.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(axis.Title, axis.TitleFont, text, 0, -ts.Height);
                g.Restore(state);
            }
        }

        // ---- user selection -----------------------------------------------------------------

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ChartAreas.Count > 0)
            {
                ChartArea a = ChartAreas[0];
                LayoutNow();
                if (a.Plot.Contains(e.Location))
                {
                    dragFrom = e.Location;
                    selecting = Array.FindAll(new[] { a.CursorX, a.CursorY }, c => c.IsUserEnabled || c.IsUserSelectionEnabled);
                    foreach (Cursor c in selecting)
                    {
                        double v = c.Axis.PixelPositionToValue(c == a.CursorX ? e.X : e.Y);
                        if (c.IsUserEnabled) c.Position = c.Align(v);
                        if (c.IsUserSelectionEnabled) c.SelectionStart = c.SelectionEnd = v;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selecting != null)
                foreach (Cursor c in selecting)
                {
                    Axis axis = c.Axis;
                    double v = axis.PixelPositionToValue(axis.IsX ? e.X : e.Y);
                    v = Math.Max(axis.ScaleView.ViewMinimum, Math.Min(axis.ScaleView.ViewMaximum, v));
                    if (c.IsUserEnabled) c.Position = c.Align(v);
                    if (c.IsUserSelectionEnabled) c.SelectionEnd = v;
                }
            base.OnMouseMove(e);
        }

        /// <summary>Ends a left-drag: each axis whose cursor allows selection zooms to the dragged range.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selecting != null && e.Button == MouseButtons.Left)
            {
                foreach (Cursor c in selecting)
                {
                    if (!c.IsUserSelectionEnabled) continue;
                    int moved = c.Axis.IsX ? e.X - dragFrom.X : e.Y - dragFrom.Y;
                    if (Math.Abs(moved) > 2 && c.SelectionStart != c.SelectionEnd)
                        c.Axis.ScaleView.Zoom(c.SelectionStart, c.SelectionEnd);
                    c.SelectionStart = c.SelectionEnd = double.NaN;
                }
                selecting = null;
            }
            base.OnMouseUp(e);
        }
    }
}
