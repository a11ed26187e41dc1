// Stand-in for System.Windows.Forms.DataVisualization.Charting (the chart control), which Mono ships
// only as an empty shell. It holds only the members VxChart uses and paints plainly: the
// background, each series as a line in its colour, the labels that are shown and the series names.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Area, Point, Bar, Column }

    public enum ChartValueType { Time }

    public enum DateTimeIntervalType { Seconds }

    public enum Docking { Right }

    public enum ChartElementType { Nothing, DataPoint }

    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        // Percentages of the chart's client area.
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid();
        public string Title { get; set; } = "";
        public Color TitleForeColor { get; set; } = Color.Black;
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class ChartArea
    {
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition(0, 0, 100, 100);
        public ElementPosition Position { get; set; } = new ElementPosition(0, 0, 100, 100);
        public ChartArea3DStyle Area3DStyle { get; set; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.White;

        // The axes follow the points whenever the chart paints, so there is nothing to do here.
        public void RecalculateAxesScale()
        {
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string Label { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                {
                    if (series.Name == name)
                    {
                        return series;
                    }
                }
                throw new ArgumentException("No series named " + name);
            }
        }
    }

    public class Legend
    {
        public Docking Docking { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class Chart : Control, ISupportInitialize
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();

        /// <summary>
        /// This does nothing here, while the library holds back layout until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// A data point lies under (x, y) when its drawn position is within 4 pixels.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only data points are found, and the first match in series order wins; the library
            // also reports axes, the legend and the plot area.
            HitTestResult result = new HitTestResult();
            RectangleF plot = PlotRectangle();
            foreach (Series series in Series)
            {
                double minX, maxX, minY, maxY;
                GetRange(series, out minX, out maxX, out minY, out maxY);
                for (int i = 0; i < series.Points.Count; i++)
                {
                    PointF p = ToScreen(series.Points[i], plot, minX, maxX, minY, maxY);
                    if (Math.Abs(p.X - x) <= 4 && Math.Abs(p.Y - y) <= 4)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = series;
                        result.PointIndex = i;
                        return result;
                    }
                }
            }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            RectangleF plot = PlotRectangle();
            if (ChartAreas.Count > 0)
            {
                using (Brush areaBrush = new SolidBrush(ChartAreas[0].BackColor))
                {
                    g.FillRectangle(areaBrush, plot);
                }
            }

            // Every series is drawn as a line whatever its ChartType, and no axes, grids, titles
            // or legend box are drawn, though the library draws all of them.
            foreach (Series series in Series)
            {
                double minX, maxX, minY, maxY;
                GetRange(series, out minX, out maxX, out minY, out maxY);
                PointF[] points = new PointF[series.Points.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = ToScreen(series.Points[i], plot, minX, maxX, minY, maxY);
                }
                using (Pen pen = new Pen(series.Color))
                {
                    if (points.Length > 1)
                    {
                        g.DrawLines(pen, points);
                    }
                    else if (points.Length == 1)
                    {
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                    }
                }
                for (int i = 0; i < points.Length; i++)
                {
                    DataPoint dp = series.Points[i];
                    if (dp.IsValueShownAsLabel)
                    {
                        using (Brush labelBrush = new SolidBrush(dp.LabelForeColor))
                        {
                            // An empty Label draws nothing here, where the library shows the Y
                            // value.
                            g.DrawString(dp.Label, Font, labelBrush, points[i]);
                        }
                    }
                }
            }

            // Series names, one line each in the series colour, at the right edge.
            float y = plot.Top;
            foreach (Series series in Series)
            {
                using (Brush nameBrush = new SolidBrush(series.Color))
                {
                    g.DrawString(series.Name, Font, nameBrush, plot.Right + 4, y);
                }
                y += Font.Height;
            }
        }

        private RectangleF PlotRectangle()
        {
            if (ChartAreas.Count == 0)
            {
                return ClientRectangle;
            }
            ElementPosition pos = ChartAreas[0].InnerPlotPosition;
            return new RectangleF(ClientSize.Width * pos.X / 100, ClientSize.Height * pos.Y / 100,
                ClientSize.Width * pos.Width / 100, ClientSize.Height * pos.Height / 100);
        }

        // Each series is drawn across the range of its own points.
        private static void GetRange(Series series, out double minX, out double maxX, out double minY, out double maxY)
        {
            // Series here do not share a scale as they do in a library chart area: each one fills
            // the plot by itself, so points from 0 to 10 and points from 0 to 1000 both span the
            // full height.
            minX = minY = double.MaxValue;
            maxX = maxY = double.MinValue;
            foreach (DataPoint dp in series.Points)
            {
                minX = Math.Min(minX, dp.XValue);
                maxX = Math.Max(maxX, dp.XValue);
                minY = Math.Min(minY, dp.YValues[0]);
                maxY = Math.Max(maxY, dp.YValues[0]);
            }
        }

        private static PointF ToScreen(DataPoint dp, RectangleF plot, double minX, double maxX, double minY, double maxY)
        {
            // A single value on an axis is drawn in the middle of it.
            double fx = maxX > minX ? (dp.XValue - minX) / (maxX - minX) : 0.5;
            double fy = maxY > minY ? (dp.YValues[0] - minY) / (maxY - minY) : 0.5;
            return new PointF((float)(plot.Left + fx * plot.Width), (float)(plot.Bottom - fy * plot.Height));
        }
    }
}
