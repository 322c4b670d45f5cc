// Stands in for System.Windows.Forms.DataVisualization (the framework's Chart control; Mono's build throws NotImplementedException from its members): only the types and members SmartSet calls. The chart keeps its areas, series with their points, titles and legends, and paints them plainly: the titles on top, the legend at the bottom or right, a pie series as slices, other series as lines or columns on one pair of axes scaled to the data (points whose X values are all 0, as string X values give, are laid out one after the other with their labels). Styling kept from the designer (3D, scroll bars, cursors, skins, label fitting) is only stored. Hovering a painted point or slice shows its tool tip through GetToolTipText.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line, Pie }
    public enum MarkerStyle { None, Circle }
    public enum Docking { Right, Bottom }
    public enum LegendStyle { Column, Row }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartColorPalette { BrightPastel, None }
    public enum ChartDashStyle { NotSet, Solid }
    public enum LightStyle { Simplistic, None }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    [Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, WordWrap = 64 }
    public enum ScrollBarButtonStyles { All, None }
    public enum StartFromZero { Auto, Yes }
    public enum DateTimeIntervalType { Auto, Number }
    public enum LabelCalloutStyle { Underlined, Box }
    public enum BorderSkinStyle { None, Emboss }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219) };

        sealed class Hit { public GraphicsPath Path; public Series Series; public DataPoint Point; }

        readonly List<Hit> hits = new List<Hit>();
        readonly ToolTip tip = new ToolTip();
        string tipText = string.Empty;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public ChartColorPalette Palette { get; set; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        static Color ColorOf(Color given, int index) { return given.IsEmpty ? palette[index % palette.Length] : given; }

        static double Y(DataPoint p) { return p.YValues.Length > 0 ? p.YValues[0] : 0; }

        /// <summary>A label or tool tip with its keywords (#VALX, #VAL, #PERCENT) replaced by the point's values.</summary>
        static string Resolve(string text, Series series, DataPoint p)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            double total = series.Points.Sum(q => Math.Abs(Y(q)));
            string x = p.AxisLabel.Length > 0 ? p.AxisLabel : p.XValue.ToString(CultureInfo.CurrentCulture);
            return text.Replace("#VALX", x).Replace("#VALY", Y(p).ToString()).Replace("#VAL", Y(p).ToString())
                .Replace("#PERCENT", total > 0 ? (Math.Abs(Y(p)) / total).ToString("P1") : "");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (Hit hit in hits)
                hit.Path.Dispose();
            hits.Clear();
            RectangleF rest = RectangleF.Inflate(ClientRectangle, -6, -6);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                foreach (Title title in Titles.Where(t => !string.IsNullOrEmpty(t.Text)))
                {
                    Font font = title.Font ?? Font;
                    float height = g.MeasureString(title.Text, font, (int)rest.Width).Height;
                    using (Brush brush = new SolidBrush(title.ForeColor))
                        g.DrawString(title.Text, font, brush, new RectangleF(rest.X, rest.Y, rest.Width, height), center);
                    rest.Y += height + 4;
                    rest.Height -= height + 4;
                }
            Series pie = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie);
            var entries = pie != null
                ? pie.Points.Select((p, i) => Tuple.Create(p.LegendText.Length > 0 ? p.LegendText : p.AxisLabel, ColorOf(Color.Empty, i))).ToList()
                : Series.Select((s, i) => Tuple.Create(s.LegendText.Length > 0 ? s.LegendText : s.Name, ColorOf(s.Color, i))).ToList();
            if (Legends.Count > 0 && entries.Count > 0)
                rest = PaintLegend(g, Legends[0], entries, rest);
            if (ChartAreas.Count == 0 || rest.Width < 20 || rest.Height < 20)
                return;
            ChartArea area = ChartAreas[0];
            using (Brush back = new SolidBrush(area.BackColor))
                g.FillRectangle(back, rest);
            if (pie != null)
                PaintPie(g, pie, rest);
            else
                PaintAxes(g, area, rest);
        }

        RectangleF PaintLegend(Graphics g, Legend legend, List<Tuple<string, Color>> entries, RectangleF rest)
        {
            Font font = legend.Font ?? Font;
            float line = font.GetHeight(g) + 4;
            float[] widths = entries.Select(t => 20 + g.MeasureString(t.Item1, font).Width).ToArray();
            bool bottom = legend.Docking == Docking.Bottom;
            SizeF size = bottom ? new SizeF(Math.Min(widths.Sum(), rest.Width), line) : new SizeF(Math.Min(widths.Max(), rest.Width / 2), line * entries.Count);
            PointF at = bottom ? new PointF(rest.X + (rest.Width - size.Width) / 2, rest.Bottom - size.Height) : new PointF(rest.Right - size.Width, rest.Y + (rest.Height - size.Height) / 2);
            using (Brush back = new SolidBrush(legend.BackColor))
                g.FillRectangle(back, new RectangleF(at, size));
            for (int i = 0; i < entries.Count; i++)
            {
                using (Brush swatch = new SolidBrush(entries[i].Item2))
                    g.FillRectangle(swatch, at.X + 2, at.Y + line / 2 - 5, 12, 10);
                g.DrawString(entries[i].Item1, font, Brushes.Black, new RectangleF(at.X + 18, at.Y + 2, widths[i] - 18, line));
                if (bottom)
                    at.X += widths[i];
                else
                    at.Y += line;
            }
            return bottom ? new RectangleF(rest.X, rest.Y, rest.Width, rest.Height - size.Height - 4) : new RectangleF(rest.X, rest.Y, rest.Width - size.Width - 4, rest.Height);
        }

        void PaintPie(Graphics g, Series series, RectangleF rest)
        {
            double total = series.Points.Sum(p => Math.Abs(Y(p)));
            if (total <= 0)
                return;
            float d = Math.Min(rest.Width, rest.Height) - 10;
            RectangleF circle = new RectangleF(rest.X + (rest.Width - d) / 2, rest.Y + (rest.Height - d) / 2, d, d);
            float start = 0;
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint p = series.Points[i];
                    float sweep = (float)(360 * Math.Abs(Y(p)) / total);
                    GraphicsPath path = new GraphicsPath();
                    path.AddPie(circle.X, circle.Y, circle.Width, circle.Height, start, sweep);
                    using (Brush brush = new SolidBrush(ColorOf(Color.Empty, i)))
                        g.FillPath(brush, path);
                    g.DrawPath(Pens.White, path);
                    hits.Add(new Hit { Path = path, Series = series, Point = p });
                    string label = p.Label.Length > 0 ? Resolve(p.Label, series, p) : p.IsValueShownAsLabel ? Y(p).ToString() : "";
                    double middle = (start + sweep / 2) * Math.PI / 180;
                    g.DrawString(label, Font, Brushes.Black, (float)(circle.X + d / 2 + Math.Cos(middle) * d / 3), (float)(circle.Y + d / 2 + Math.Sin(middle) * d / 3), center);
                    start += sweep;
                }
        }

        void PaintAxes(Graphics g, ChartArea area, RectangleF rest)
        {
            List<DataPoint> all = Series.SelectMany(s => s.Points).ToList();
            bool indexed = all.All(p => p.XValue == 0);
            int count = Series.Select(s => s.Points.Count).DefaultIfEmpty(0).Max();
            Func<DataPoint, int, double> xOf = (p, i) => indexed ? i + 1 : p.XValue;
            double yMin = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, all.Select(Y).DefaultIfEmpty(0).Min()) : area.AxisY.Minimum;
            double yMax = Math.Max(yMin, all.Select(Y).DefaultIfEmpty(1).Max());
            double step = Math.Pow(10, Math.Floor(Math.Log10(yMax > yMin ? (yMax - yMin) / 5 : 1)));
            step *= new[] { 1.0, 2, 5, 10 }.First(f => f * step * 5 >= yMax - yMin);
            yMin = Math.Floor(yMin / step) * step;
            yMax = Math.Max(Math.Ceiling(yMax / step) * step, yMin + step);
            double xMin = indexed ? 1 : all.Select(p => p.XValue).DefaultIfEmpty(0).Min(), xMax = indexed ? Math.Max(count, 1) : all.Select(p => p.XValue).DefaultIfEmpty(1).Max();
            double slot = count > 1 ? (xMax - xMin) / (count - 1) : 1;
            if (slot <= 0)
                slot = 1;
            xMin -= slot / 2;
            xMax += slot / 2;

            Font yFont = area.AxisY.LabelStyle.Font ?? Font, xFont = area.AxisX.LabelStyle.Font ?? Font;
            float left = Enumerable.Range(0, (int)Math.Round((yMax - yMin) / step) + 1).Max(k => g.MeasureString((yMin + k * step).ToString("G6"), yFont).Width) + 4;
            RectangleF plot = new RectangleF(rest.X + left, rest.Y + 6, rest.Width - left - 10, rest.Height - 6 - xFont.GetHeight(g) - 6);
            if (plot.Width < 10 || plot.Height < 10)
                return;
            Func<double, float> px = x => (float)(plot.X + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (Math.Max(yMin, Math.Min(yMax, y)) - yMin) / (yMax - yMin) * plot.Height);

            using (Pen grid = new Pen(area.AxisY.MajorGrid.LineColor))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                for (double y = yMin; y <= yMax + step / 2; y += step)
                {
                    g.DrawLine(grid, plot.X, py(y), plot.Right, py(y));
                    g.DrawString(y.ToString("G6"), yFont, Brushes.Black, plot.X - 2, py(y), right);
                }
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                List<double> ticks = new List<double>();
                for (double x = xMin + slot / 2; count > 0 && x <= xMax; x += slot)
                    ticks.Add(x);
                Series first = Series.FirstOrDefault(s => s.Points.Count == count);
                Func<int, string> text = i => indexed ? (first.Points[i].AxisLabel.Length > 0 ? first.Points[i].AxisLabel : (i + 1).ToString()) : ticks[i].ToString("G6");
                float widest = ticks.Count == 0 ? 0 : Enumerable.Range(0, ticks.Count).Max(i => g.MeasureString(text(i), xFont).Width) + 6;
                int every = Math.Max(1, (int)Math.Ceiling(widest * ticks.Count / plot.Width));
                for (int i = 0; i < ticks.Count; i += every)
                    g.DrawString(text(i), xFont, Brushes.Black, px(ticks[i]), plot.Bottom + 3, center);
            }
            using (Pen axis = new Pen(area.AxisX.LineColor))
                g.DrawLine(axis, plot.X, plot.Bottom, plot.Right, plot.Bottom);
            using (Pen axis = new Pen(area.AxisY.LineColor))
                g.DrawLine(axis, plot.X, plot.Y, plot.X, plot.Bottom);

            g.SetClip(RectangleF.Inflate(plot, 4, 4));
            List<Series> columns = Series.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            for (int si = 0; si < Series.Count; si++)
            {
                Series s = Series[si];
                Color color = ColorOf(s.Color, si);
                PointF[] at = s.Points.Select((p, i) => new PointF(px(xOf(p, i)), py(Y(p)))).ToArray();
                if (s.ChartType == SeriesChartType.Column)
                {
                    string given = s.CustomProperties.Split(',').Select(v => v.Trim()).FirstOrDefault(v => v.StartsWith("PointWidth="));
                    double share = given != null ? double.Parse(given.Substring(11), CultureInfo.InvariantCulture) : 0.8;
                    float width = (float)(share * slot / (xMax - xMin) * plot.Width / columns.Count), zero = py(0);
                    using (Brush brush = new SolidBrush(color))
                        for (int i = 0; i < at.Length; i++)
                        {
                            GraphicsPath path = new GraphicsPath();
                            path.AddRectangle(new RectangleF(at[i].X - width * columns.Count / 2 + width * columns.IndexOf(s), Math.Min(zero, at[i].Y), width, Math.Max(1, Math.Abs(zero - at[i].Y))));
                            g.FillPath(brush, path);
                            hits.Add(new Hit { Path = path, Series = s, Point = s.Points[i] });
                        }
                    continue;
                }
                using (Pen pen = new Pen(color, 2))
                    if (at.Length > 1)
                        g.DrawLines(pen, at);
                using (Brush brush = new SolidBrush(color))
                    for (int i = 0; i < at.Length; i++)
                    {
                        GraphicsPath path = new GraphicsPath();
                        path.AddEllipse(at[i].X - 4, at[i].Y - 4, 8, 8);
                        if (s.MarkerStyle == MarkerStyle.Circle)
                            g.FillPath(brush, path);
                        hits.Add(new Hit { Path = path, Series = s, Point = s.Points[i] });
                    }
            }
            g.ResetClip();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Hit hit = hits.LastOrDefault(h => h.Path.IsVisible(e.X, e.Y));
            HitTestResult result = new HitTestResult { ChartElementType = hit == null ? ChartElementType.Nothing : ChartElementType.DataPoint, Object = hit?.Point };
            ToolTipEventArgs args = new ToolTipEventArgs(hit == null ? string.Empty : Resolve(hit.Point.ToolTip.Length > 0 ? hit.Point.ToolTip : hit.Series.ToolTip, hit.Series, hit.Point), result);
            GetToolTipText?.Invoke(this, args);
            if (args.Text == tipText)
                return;
            tipText = args.Text ?? string.Empty;
            if (tipText.Length > 0)
                tip.Show(tipText, this, e.X + 12, e.Y + 12);
            else
                tip.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An element that a chart's collections hold and find by name.</summary>
    public abstract class ChartNamedElement
    {
        internal Chart Chart;

        public string Name { get; set; } = string.Empty;
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }

        public T FindByName(string name) { return this.FirstOrDefault(e => e.Name == name); }

        protected override void InsertItem(int index, T item) { item.Chart = chart; base.InsertItem(index, item); chart.Invalidate(); }

        protected override void SetItem(int index, T item) { item.Chart = chart; base.SetItem(index, item); chart.Invalidate(); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Invalidate(); }

        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }

        public ChartArea(string name) { Name = name; }

        public Color BackColor { get; set; } = Color.White;
        public Color BackSecondaryColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class ChartArea3DStyle
    {
        public LightStyle LightStyle { get; set; }
    }

    public class Axis
    {
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public double Minimum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.LightGray;
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
        public double MinSize { get; set; }
        public DateTimeIntervalType MinSizeType { get; set; }
        public DateTimeIntervalType SizeType { get; set; }
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
    }

    public class AxisScrollBar
    {
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
        public double Size { get; set; }
    }

    public class AxisScaleBreakStyle
    {
        public StartFromZero StartFromZero { get; set; }
    }

    public class Cursor
    {
        public double IntervalOffset { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { }

        public Legend(string name) { Name = name; }

        public Color BackColor { get; set; }
        public string DockedToChartArea { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public bool IsTextAutoFit { get; set; }
        public LegendStyle LegendStyle { get; set; }
    }

    public class Title : ChartNamedElement
    {
        string text = string.Empty;

        public string Text { get { return text; } set { text = value ?? string.Empty; Chart?.Invalidate(); } }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
    }

    public class BorderSkin
    {
        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color PageColor { get; set; }
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series() { Points = new DataPointCollection(this); }

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public string CustomProperties { get; set; } = string.Empty;
        public string Legend { get; set; }
        public string LegendText { get; set; } = string.Empty;
        public MarkerStyle MarkerStyle { get; set; }
        public DataPointCollection Points { get; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public string ToolTip { get; set; } = string.Empty;
    }

    public class SmartLabelStyle
    {
        public LabelCalloutStyle CalloutStyle { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Chart?.Invalidate(); }

        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Chart?.Invalidate(); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Chart?.Invalidate(); }

        protected override void ClearItems() { base.ClearItems(); series.Chart?.Invalidate(); }
    }

    public class DataPoint
    {
        public DataPoint() { }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = { 0 };
        /// <summary>A string X value: the point is then laid out by its index, with this label.</summary>
        public string AxisLabel { get; set; } = string.Empty;
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; } = string.Empty;
        public string LabelFormat { get; set; }
        public string LabelToolTip { get; set; }
        public string LegendText { get; set; } = string.Empty;
        public string LegendToolTip { get; set; }
        public string ToolTip { get; set; } = string.Empty;

        static double Number(object value) { return value is DateTime ? ((DateTime)value).ToOADate() : Convert.ToDouble(value); }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            AxisLabel = xValue as string ?? string.Empty;
            XValue = xValue is string ? 0 : Number(xValue);
            YValues = yValue.Select(Number).ToArray();
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public object Object { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        internal ToolTipEventArgs(string text, HitTestResult result)
        {
            Text = text;
            HitTestResult = result;
        }

        public HitTestResult HitTestResult { get; }
        public string Text { get; set; }
    }
}
