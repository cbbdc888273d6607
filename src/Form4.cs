using System.Windows.Forms;

namespace topsis3
{
    /// <summary>The calendar of the tools menu.</summary>
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }
    }
}
