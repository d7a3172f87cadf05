// Stand-in for DevExpress XtraCharts: ChartControl draws its line/point series over their string arguments (in
// order of first appearance) with the Y range of its XYDiagram, a legend and its text annotations; ExportToImage
// writes that drawing to a stream. Reports draw XRChart with the same painter.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Line, Point }

    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series = new SeriesCollection(Invalidate);
            AnnotationRepository = new AnnotationRepository(Invalidate);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public AnnotationRepository AnnotationRepository { get; }
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new Legend();
        public SeriesCollection Series { get; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }

        /// <summary>Writes the chart, drawn at the control's size (800x400 when it has none yet), as an image.</summary>
        public void ExportToImage(Stream stream, DevExpress.Drawing.DXImageFormat format)
        {
            Size size = Width >= 100 && Height >= 100 ? Size : new Size(800, 400);
            using (var bitmap = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) ChartPainter.Draw(g, new Rectangle(Point.Empty, size), Series, Diagram, AnnotationRepository, Font);
                bitmap.Save(stream, format.Format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ChartPainter.Draw(e.Graphics, ClientRectangle, Series, Diagram, AnnotationRepository, Font);
        }
    }

    public class Legend { public int LegendID { get; set; } }

    public class SeriesCollection : List<Series>
    {
        private readonly Action _changed;
        internal SeriesCollection(Action changed) { _changed = changed; }
        public new void Clear() { base.Clear(); _changed(); }
        public new void AddRange(IEnumerable<Series> series) { base.AddRange(series); _changed(); }
        public new int Add(Series series) { base.Add(series); _changed(); return Count - 1; }
    }

    public class AnnotationRepository : List<Annotation>
    {
        private readonly Action _changed;
        internal AnnotationRepository(Action changed) { _changed = changed; }
        public new void Clear() { base.Clear(); _changed(); }
        /// <summary>
        /// Only Clear and AddRange here, and Clear, AddRange and Add on the series collection,
        /// repaint; a plain Add of an annotation or a change to a series' points does not redraw
        /// the control, unlike DevExpress, which updates on such changes.
        /// </summary>
        public new void AddRange(IEnumerable<Annotation> annotations) { base.AddRange(annotations); _changed(); }
    }

    public class Annotation { }

    /// <summary>A text placed by ShapePosition relative to its anchor point, drawn rotated by Angle degrees.</summary>
    public class TextAnnotation : Annotation
    {
        public AnnotationAnchorPoint AnchorPoint { get; set; }
        public int Angle { get; set; }
        /// <summary>
        /// These flags are never read, so the user cannot drag, resize or rotate annotations here,
        /// unlike DevExpress when they are enabled.
        /// </summary>
        public bool RuntimeAnchoring { get; set; }
        public bool RuntimeMoving { get; set; }
        public bool RuntimeResizing { get; set; }
        public bool RuntimeRotation { get; set; }
        public AnnotationShapePosition ShapePosition { get; set; }
        public string Text { get; set; }
    }

    public class AnnotationAnchorPoint { }
    public class AnnotationShapePosition { }

    public class RelativePosition : AnnotationShapePosition
    {
        public RelativePosition(double angle, double connectorLength) { Angle = angle; ConnectorLength = connectorLength; }
        internal double Angle { get; }
        internal double ConnectorLength { get; }
    }

    public class SeriesPointAnchorPoint : AnnotationAnchorPoint
    {
        public SeriesPointAnchorPoint(SeriesPoint point) { Point = point; }
        internal SeriesPoint Point { get; }
    }

    public class Series : Component, ISupportInitialize
    {
        public Series() { }
        public Series(string name, ViewType viewType) { Name = name; Kind = viewType; }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Stored but never drawn: point labels do not appear even when set to True, unlike
        /// DevExpress.
        /// </summary>
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public int SeriesID { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public SeriesViewBase View { get; set; }
        /// <summary>
        /// Kind is set only by the two-argument constructor, and a series made with the
        /// parameterless one is drawn as a line; assigning View never changes it, whereas in
        /// DevExpress the assigned View decides how the series is drawn.
        /// </summary>
        internal ViewType Kind { get; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public new int Add(SeriesPoint point) { base.Add(point); return Count - 1; }
    }

    public class SeriesPoint
    {
        public SeriesPoint(string argument, params double[] values) { Argument = argument; Values = values; }
        public string Argument { get; set; }
        internal double[] Values { get; }
    }

    public class Diagram { }

    public class XYDiagram : Diagram, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public XYDiagramDefaultPane DefaultPane { get; } = new XYDiagramDefaultPane();
        /// <summary>
        /// These switches and those of the default pane are never read, so this chart cannot scroll
        /// or zoom, unlike DevExpress.
        /// </summary>
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
    }

    public class XYDiagramDefaultPane
    {
        public DefaultBoolean EnableAxisXScrolling { get; set; }
        public DefaultBoolean EnableAxisXZooming { get; set; }
        public DefaultBoolean EnableAxisYScrolling { get; set; }
        public DefaultBoolean EnableAxisYZooming { get; set; }
    }

    public class Range
    {
        public bool Auto { get; set; } = true;
        public string MaxValueSerializable { get; set; }
        public string MinValueSerializable { get; set; }

        /// <summary>
        /// Only the Y axis ranges are used, and only when Auto is false and both bounds parse with
        /// max greater than min; X axis ranges are ignored here, whereas DevExpress applies them to
        /// the argument axis.
        /// </summary>
        internal bool TryGet(out double min, out double max)
        {
            min = max = 0;
            return !Auto && double.TryParse(MinValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out min)
                && double.TryParse(MaxValueSerializable, NumberStyles.Float, CultureInfo.InvariantCulture, out max) && max > min;
        }
    }

    public class VisualRange : Range { }
    public class WholeRange : Range { }

    public class AxisBase
    {
        public string VisibleInPanesSerializable { get; set; }
        public VisualRange VisualRange { get; } = new VisualRange();
        public WholeRange WholeRange { get; } = new WholeRange();
    }

    public class AxisX : AxisBase { }
    public class AxisY : AxisBase { }
    public class SeriesViewBase { }

    public class LineSeriesView : SeriesViewBase, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Draws series, axes, legend and annotations into a rectangle of any graphics (screen, bitmap, report page).</summary>
    internal static class ChartPainter
    {
        private static readonly Color[] Palette =
        {
            Color.FromArgb(91, 155, 213), Color.FromArgb(237, 125, 49), Color.FromArgb(112, 173, 71), Color.FromArgb(255, 192, 0),
            Color.FromArgb(68, 114, 196), Color.FromArgb(165, 165, 165), Color.FromArgb(158, 72, 14), Color.FromArgb(99, 37, 110),
        };

        public static void Draw(Graphics g, RectangleF bounds, IList<Series> allSeries, Diagram diagram, IList<Annotation> annotations, Font font)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            var series = allSeries.Where(s => s.Points.Count > 0).ToList();
            var arguments = series.SelectMany(s => s.Points).Select(p => p.Argument).Distinct().ToList();
            var index = arguments.Select((a, i) => (a, i)).ToDictionary(t => t.a ?? "", t => t.i);
            var values = series.SelectMany(s => s.Points).Where(p => p.Values.Length > 0).Select(p => p.Values[0]).ToList();

            AxisY axisY = (diagram as XYDiagram)?.AxisY;
            if (axisY == null || !(axisY.VisualRange.TryGet(out double min, out double max) || axisY.WholeRange.TryGet(out min, out max)))
            {
                min = values.Count > 0 ? values.Min() : 0;
                max = values.Count > 0 ? values.Max() : 1;
                double pad = max > min ? (max - min) * 0.05 : 1;
                min -= pad;
                max += pad;
            }

            float lineHeight = g.MeasureString("0", font).Height;
            float legendWidth = series.Where(s => s.ShowInLegend && !string.IsNullOrEmpty(s.Name))
                .Select(s => g.MeasureString(s.Name, font).Width + lineHeight * 2).DefaultIfEmpty(0).Max();
            float axisWidth = g.MeasureString(max.ToString("0.##") + "00", font).Width;
            var plot = RectangleF.FromLTRB(bounds.Left + axisWidth, bounds.Top + lineHeight, bounds.Right - lineHeight - legendWidth, bounds.Bottom - lineHeight * 2);
            if (plot.Width <= 1 || plot.Height <= 1) return;

            float X(string argument) => arguments.Count > 1 ? plot.Left + index[argument ?? ""] * plot.Width / (arguments.Count - 1) : plot.Left + plot.Width / 2;
            float Y(double value) => (float)(plot.Bottom - (value - min) / (max - min) * plot.Height);

            // Axes, grid lines and labels.
            using (var grid = new Pen(Color.FromArgb(225, 225, 225)))
            {
                double rough = (max - min) / 5, magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
                double step = new[] { 1, 2, 5, 10 }.Select(k => k * magnitude).First(k => k >= rough);
                for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
                {
                    float y = Y(v);
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    string label = v.ToString("0.##", CultureInfo.InvariantCulture);
                    SizeF size = g.MeasureString(label, font);
                    g.DrawString(label, font, Brushes.DimGray, plot.Left - size.Width - 2, y - size.Height / 2);
                }
            }
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            if (arguments.Count > 0)
            {
                float labelWidth = arguments.Max(a => g.MeasureString(a ?? "", font).Width) * 1.5f;
                int step = Math.Max(1, (int)Math.Ceiling(labelWidth / Math.Max(1, plot.Width / arguments.Count)));
                for (int i = 0; i < arguments.Count; i += step)
                {
                    float x = X(arguments[i]);
                    SizeF size = g.MeasureString(arguments[i] ?? "", font);
                    g.DrawLine(Pens.Gray, x, plot.Bottom, x, plot.Bottom + lineHeight / 4);
                    g.DrawString(arguments[i] ?? "", font, Brushes.DimGray, x - size.Width / 2, plot.Bottom + lineHeight / 4);
                }
            }

            // Series.
            GraphicsState state = g.Save();
            g.SetClip(plot);
            for (int i = 0; i < series.Count; i++)
            {
                Series s = series[i];
                PointF[] points = s.Points.Where(p => p.Values.Length > 0).Select(p => new PointF(X(p.Argument), Y(p.Values[0]))).ToArray();
                using (var pen = new Pen(Palette[i % Palette.Length], 1.5f))
                using (var brush = new SolidBrush(pen.Color))
                {
                    if (s.Kind == ViewType.Line && points.Length > 1) g.DrawLines(pen, points);
                    if (s.Kind == ViewType.Point || (s.View as LineSeriesView)?.MarkerVisibility == DefaultBoolean.True || points.Length == 1)
                    {
                        float r = lineHeight / 5;
                        foreach (PointF p in points) g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                    }
                }
            }
            g.Restore(state);

            // Legend.
            float legendY = plot.Top;
            for (int i = 0; i < series.Count; i++)
            {
                if (!series[i].ShowInLegend || string.IsNullOrEmpty(series[i].Name)) continue;
                using (var brush = new SolidBrush(Palette[i % Palette.Length])) g.FillRectangle(brush, plot.Right + lineHeight / 2, legendY + lineHeight / 4, lineHeight, lineHeight / 2);
                g.DrawString(series[i].Name, font, Brushes.Black, plot.Right + lineHeight * 1.75f, legendY);
                legendY += lineHeight;
            }

            // Annotations: text at the anchor point, offset along the position's angle, with a connector line.
            foreach (TextAnnotation a in annotations.OfType<TextAnnotation>())
            {
                SeriesPoint point = (a.AnchorPoint as SeriesPointAnchorPoint)?.Point;
                if (point == null || point.Values.Length == 0 || !index.ContainsKey(point.Argument ?? "")) continue;
                var anchor = new PointF(X(point.Argument), Y(point.Values[0]));
                var position = a.ShapePosition as RelativePosition;
                double angle = (position?.Angle ?? 45) * Math.PI / 180, length = position?.ConnectorLength ?? 20;
                var at = new PointF(anchor.X + (float)(length * Math.Cos(angle)), anchor.Y - (float)(length * Math.Sin(angle)));
                g.DrawLine(Pens.Gray, anchor, at);
                GraphicsState textState = g.Save();
                g.TranslateTransform(at.X, at.Y);
                g.RotateTransform(-a.Angle);
                SizeF size = g.MeasureString(a.Text ?? "", font);
                g.DrawString(a.Text ?? "", font, Brushes.Black, at.Y > anchor.Y ? 0 : -size.Width, -size.Height / 2);
                g.Restore(textState);
            }
        }
    }
}
