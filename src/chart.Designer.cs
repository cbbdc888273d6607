namespace topsis3
{
    partial class chart
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            SuspendLayout();
            // 
            // chart1
            // 
            chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("natijeh"));
            chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("vazn"));
            chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            chart1.Name = "chart1";
            chart1.TabIndex = 0;
            // 
            // chart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 560);
            Controls.Add(chart1);
            Name = "chart";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "نمودار نتایج و وزن معیارها";
            Load += chart_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
