/*
 * Starts a Windows Forms app whose main window is Form1; two of its button handlers pass work to
 * new_open_excel and open_file_listbox.
 */
using System;
using System.Windows.Forms;

namespace topsis3
{
static class Program
  {
       /// <summary>
       /// Windows Forms requires a single-threaded apartment on the UI thread.
       /// </summary>
       [STAThread]
       static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
  }
public partial class Form1 : System.Windows.Forms.Form
  {
       private void btn_open_excel_Click(object sender, EventArgs e)
        {
            new_open_excel();
        }
	    private void button1_Click_1(object sender, EventArgs e)
        {
            // Skips the call when nothing is selected, so ToString never runs on null.
            if (listBox1.Items.Count!=0 && listBox1.SelectedItem != null){
            open_file_listbox(listBox1.SelectedItem.ToString());
			}
        }
	}   
}
