using System.Windows.Forms;

namespace topsis3.Help
{
    /// <summary>Opened only by تاپسیسچیستToolStripMenuItem_Click; the plainest form with its title.</summary>
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }
    }
}
