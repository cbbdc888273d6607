using System;
using System.Reflection;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>The about box: product name, version and what the program does.</summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            labelVersion.Text = "نسخه " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
