/*
 * Builds the form's two column charts once, on load, from arrays that Class1 holds statically:
 * names against values in the "natijeh" area, and criterion names against weights in the "vazn"
 * area.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace topsis3
{
    /// <summary>
    /// Draws the last calculation from Class1: each alternative's VIKOR index in rank order, and
    /// each criterion's weight.
    /// </summary>
    public partial class chart : Form
    {
        public chart()
        {
            InitializeComponent();
        }

        private void chart_Load(object sender, EventArgs e)
        {
            Series natijeh = new Series("شاخص ویکور");
            natijeh.ChartArea = "natijeh";
            natijeh.ChartType = SeriesChartType.Column;
            // Each loop is bounded by one array's length and reads its partner array with the same
            // index, so the partner must be at least as long.
            for (int i = 0; i < Class1.natijeh_name.Length; i++)
                natijeh.Points.AddXY(Class1.natijeh_name[i], Class1.natijeh_number[i]);

            Series vazn = new Series("وزن معیارها");
            vazn.ChartArea = "vazn";
            vazn.ChartType = SeriesChartType.Column;
            for (int j = 0; j < Class1.natijeh_vazn.Length; j++)
                vazn.Points.AddXY(Class1.natijeh_vazn_name[j], Class1.natijeh_vazn[j]);

            chart1.Series.Add(natijeh);
            chart1.Series.Add(vazn);
        }
    }
}
