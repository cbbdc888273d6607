/*
 * Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting): Mono's own
 * assembly throws NotImplementedException as soon as a ChartArea is added. It holds only the
 * members that the chart form uses and draws each chart area as a bar chart through ZedGraph.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column = 10 }

    public class ChartArea
    {
        public ChartArea(string name) { Name = name; }
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, params double[] yValue)
        {
            Add(new DataPoint { AxisLabel = xValue.ToString(), YValues = yValue });
            return Count - 1;
        }
    }

    public class Series
    {
        public Series(string name) { Name = name; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control
    {
        public Chart() { DoubleBuffered = true; }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Series> Series { get; } = new Collection<Series>();

        /// <summary>Each chart area becomes a pane with its series as bars, one pane under the other.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            MasterPane master = new MasterPane("", new RectangleF(0, 0, Width, Height));
            Color[] colors = { Color.SteelBlue, Color.SeaGreen, Color.IndianRed, Color.Goldenrod };
            foreach (ChartArea area in ChartAreas)
            {
                GraphPane pane = new GraphPane(new RectangleF(0, 0, Width, Height), "", "", "");
                pane.Title.IsVisible = false;
                pane.XAxis.Type = AxisType.Text;
                List<Series> own = Series.Where(s => s.ChartArea == area.Name || (s.ChartArea == null && area == ChartAreas[0])).ToList();
                foreach (Series s in own)
                {
                    pane.XAxis.Scale.TextLabels = s.Points.Select(p => p.AxisLabel).ToArray();
                    pane.AddBar(s.Name, null, s.Points.Select(p => p.YValues[0]).ToArray(), colors[Series.IndexOf(s) % colors.Length]);
                }
                master.Add(pane);
            }
            master.SetLayout(e.Graphics, PaneLayout.SingleColumn);
            master.AxisChange(e.Graphics);
            master.Draw(e.Graphics);
            base.OnPaint(e);
        }
    }
}
