// Stand-in for the chart control (Mono's System.Windows.Forms.DataVisualization is a stub that
// throws): only the members that Borelii calls, written from those callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum SeriesChartType { Point, Spline }

    public enum ChartValueType { Auto, Double }

    /// <summary>
    /// One point: an X value and one or more Y values; the first Y value is the one drawn.
    /// </summary>
    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        /// <summary>
        /// yValues is a comma-separated list of Y values, e.g. "0,1" gives 0 and 1.
        /// </summary>
        public DataPoint(double xValue, string yValues)
        {
            XValue = xValue;
            string[] parts = (yValues ?? "").Split(',');
            YValues = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                YValues[i] = double.Parse(parts[i].Trim(), CultureInfo.InvariantCulture);
        }

        internal DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }
    }

    /// <summary>
    /// The points of a series. Changing them does not redraw the chart.
    /// </summary>
    public class DataPointCollection : List<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class Series
    {
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Point;
        public string Name { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                    if (s.Name == name) return s;
                throw new ArgumentException("No series named '" + name + "'.", "name");
            }
        }
    }

    /// <summary>
    /// One axis. Minimum is NaN until set (then the smallest value is used). After a paint it
    /// remembers the pixel/value mapping used, which PixelPositionToValue inverts.
    /// </summary>
    public class Axis
    {
        public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;
        public double Minimum { get; set; } = double.NaN;
        public bool IsLogarithmic { get; set; }

        // Mapping of the last paint: pixel p0 shows value v0, pixel p1 shows v1 (log10 values
        // when the axis was logarithmic).
        private bool mapped;
        private double p0, p1, v0, v1;
        private bool mappedLog;

        internal void SetMapping(double pixel0, double pixel1, double value0, double value1, bool log)
        {
            p0 = pixel0; p1 = pixel1; v0 = value0; v1 = value1; mappedLog = log;
            mapped = true;
        }

        /// <summary>Value (already log10 on a log axis) to pixel, using the current mapping.</summary>
        internal double ToPixel(double v)
        {
            return p0 + (v - v0) * (p1 - p0) / (v1 - v0);
        }

        /// <summary>
        /// Pixel column (X axis) or row (Y axis) to axis value, as mapped in the last paint.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            if (!mapped)
                throw new InvalidOperationException("The chart has not been drawn yet.");
            double v = v0 + (position - p0) * (v1 - v0) / (p1 - p0);
            return mappedLog ? Math.Pow(10, v) : v;
        }
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartAreaCollection : List<ChartArea>
    {
    }

    /// <summary>
    /// Draws the axes of the first chart area and every series: Spline as a line through its
    /// points, Point as small markers.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private const int PlotMargin = 30;
        private const int MarkerSize = 6;
        private static readonly Color[] Palette =
            { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal };

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();

        /// <summary>When true, errors while drawing are swallowed.</summary>
        public bool SuppressExceptions { get; set; }

        public Chart()
        {
            ResizeRedraw = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The Paint event runs first: its handlers may refill the series drawn below.
            base.OnPaint(e);
            try
            {
                Draw(e.Graphics);
            }
            catch (Exception)
            {
                if (!SuppressExceptions) throw;
            }
        }

        private void Draw(Graphics g)
        {
            if (ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            Rectangle plot = new Rectangle(PlotMargin, PlotMargin,
                ClientSize.Width - 2 * PlotMargin, ClientSize.Height - 2 * PlotMargin);
            if (plot.Width < 2 || plot.Height < 2) return;

            bool logX = area.AxisX.IsLogarithmic;

            // Value ranges over all drawable points (log10 X values on a log axis).
            double xMin = double.PositiveInfinity, xMax = double.NegativeInfinity;
            double yMin = double.PositiveInfinity, yMax = double.NegativeInfinity;
            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    double x, y;
                    if (!Project(p, logX, out x, out y)) continue;
                    xMin = Math.Min(xMin, x); xMax = Math.Max(xMax, x);
                    yMin = Math.Min(yMin, y); yMax = Math.Max(yMax, y);
                }
            }
            if (double.IsInfinity(xMin) || double.IsInfinity(yMin)) { xMin = yMin = 0; xMax = yMax = 1; }
            ApplyMinimum(area.AxisX, logX, ref xMin, ref xMax);
            ApplyMinimum(area.AxisY, false, ref yMin, ref yMax);

            area.AxisX.SetMapping(plot.Left, plot.Right, xMin, xMax, logX);
            area.AxisY.SetMapping(plot.Bottom, plot.Top, yMin, yMax, false);

            // Axes: X along the bottom, Y along the left.
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Left, plot.Top);

            Region oldClip = g.Clip;
            Rectangle clip = plot;
            clip.Inflate(MarkerSize, MarkerSize);
            g.SetClip(clip);
            try
            {
                for (int i = 0; i < Series.Count; i++)
                {
                    Series s = Series[i];
                    Color color = Palette[i % Palette.Length];
                    List<PointF> pts = new List<PointF>();
                    foreach (DataPoint p in s.Points)
                    {
                        double x, y;
                        if (!Project(p, logX, out x, out y)) continue;
                        pts.Add(new PointF(Clamp(area.AxisX.ToPixel(x)), Clamp(area.AxisY.ToPixel(y))));
                    }
                    if (s.ChartType == SeriesChartType.Spline)
                    {
                        if (pts.Count >= 2)
                            using (Pen pen = new Pen(color, 2))
                                g.DrawLines(pen, pts.ToArray());
                    }
                    else
                    {
                        using (Brush brush = new SolidBrush(color))
                            foreach (PointF pt in pts)
                                g.FillEllipse(brush, pt.X - MarkerSize / 2f, pt.Y - MarkerSize / 2f,
                                    MarkerSize, MarkerSize);
                    }
                }
            }
            finally
            {
                g.Clip = oldClip;
            }
        }

        /// <summary>
        /// The point's X (log10 on a log axis) and first Y; false when it cannot be drawn.
        /// </summary>
        private static bool Project(DataPoint p, bool logX, out double x, out double y)
        {
            x = p.XValue;
            y = (p.YValues != null && p.YValues.Length > 0) ? p.YValues[0] : double.NaN;
            if (logX) { if (x <= 0) return false; x = Math.Log10(x); }
            return !double.IsNaN(x) && !double.IsInfinity(x) && !double.IsNaN(y) && !double.IsInfinity(y);
        }

        /// <summary>
        /// Starts the range at the axis Minimum when set, and widens a zero-width range.
        /// </summary>
        private static void ApplyMinimum(Axis axis, bool log, ref double min, ref double max)
        {
            double m = axis.Minimum;
            bool fixedMin = !double.IsNaN(m) && (!log || m > 0);
            if (fixedMin)
                min = log ? Math.Log10(m) : m;
            if (!(max > min))
            {
                double width = Math.Abs(min) > 0 ? Math.Abs(min) : 1;
                if (!fixedMin) min -= width / 2;
                max = min + width;
            }
        }

        /// <summary>Keeps far-off pixels in a range GDI+ can draw.</summary>
        private static float Clamp(double pixel)
        {
            return (float)Math.Max(-1e5, Math.Min(1e5, pixel));
        }
    }
}
