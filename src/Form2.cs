using System;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// The trial notice that Form1_Load shows when it finds no valid activation. It only tells
    /// what the trial allows; it takes no key and checks nothing.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
