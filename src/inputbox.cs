using System;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// Asks remove_row_selected and remove_culmn_selected which alternative (Class1.Row_or_culmn
    /// true) or criterion (false) to delete. OK puts the number into
    /// Class1.number_row_culmn_delete; cancel leaves it 0, which the callers read as "do nothing".
    /// </summary>
    public partial class inputbox : Form
    {
        public inputbox()
        {
            InitializeComponent();
        }

        private void inputbox_Load(object sender, EventArgs e)
        {
            if (Class1.Row_or_culmn) label1.Text = "شماره گزینه ای که حذف شود (1 تا " + Class1.x + "):";
            else label1.Text = "شماره معیاری که حذف شود (1 تا " + Class1.y + "):";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int most = Class1.Row_or_culmn ? Class1.x : Class1.y;
            int number;
            if (!int.TryParse(textBox1.Text, out number) || number < 1 || number > most)
            {
                MessageBox.Show("عددی بین 1 و " + most + " وارد نمایید", "خطا");
                return;
            }
            Class1.number_row_culmn_delete = number;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
