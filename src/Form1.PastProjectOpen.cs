/*
 * Loads a saved decision problem from an Excel workbook into the matrix grid of Form1, but only
 * after the activation setting matches and the user agrees to drop any current grid data. The
 * workbook's first active sheet is read at fixed cells: counts in row 2, criterion weights, signs
 * and names in rows 7 to 9, then alternative names and one value block per expert. Values go into
 * the shared arrays array_vazn, array_Alamat_Meysar and array_matris_asli. The workbook is closed
 * before the grid is filled from those arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using Microsoft.CSharp.RuntimeBinder;
using Point = System.Drawing.Point;
using Excel = Microsoft.Office.Interop.Excel;
namespace topsis3
{
    public partial class Form1 : Form
    {
        private void open_file_listbox(string namefile)
        {
            // Every other path below runs only when the stored activation setting equals this
            // value; otherwise only a notice is shown.
            if (topsis3.Properties.Settings.Default.tb != "vi110")
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else
            {
            // Declared outside the try so the catch block can close whatever Excel objects were
            // already created.
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            try
            {
                if (dataGridView1.RowCount > 0)
                {
                    DialogResult dialrst;
                    dialrst = MessageBox.Show("داده های ماتریس از بین خواهد رفت. ادامه می دهید؟", "هشدار", MessageBoxButtons.YesNo);
                    if (dialrst == DialogResult.No)
                    {
                        return;
                    }
                }

                // Clears the previous matrix before any cell is read, so weights left empty in the
                // sheet keep their reset values.
                reset_matris();
                tb_onvan_masale.Text = namefile;
                Excel.Worksheet xlWorkSheet;
                Excel.Range range;

                xlApp = new Excel.Application();
                // The file name is always joined to this fixed folder; only the name comes from
                // the caller.
                xlWorkBook = xlApp.Workbooks.Open(System.IO.Path.Combine(@"c:\vikorexcelfile", namefile), Missing.Value,
                                         Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                         Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                         Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                         Missing.Value);
                xlWorkSheet = (Excel.Worksheet)xlApp.ActiveSheet;
                // Anchoring at A1 makes every Cells[row, col] below an absolute 1-based sheet
                // position.
                range = xlWorkSheet.get_Range("A1", "A1");
                if (((Excel.Range)range.Cells[2, 1]).Value2 == null)
                {
                    MessageBox.Show("لطفا تعداد گزینه را در خانه 2-1 تعیین نمایید", "خطا");
                }
                else
                {
                    tb_goz.Text = ((Excel.Range)range.Cells[2, 1]).Value2.ToString();
                }
                if (((Excel.Range)range.Cells[2, 2]).Value2 == null)
                {
                    MessageBox.Show("لطفا تعداد معیار را در خانه 2-1 تعیین نمایید", "خطا");
                }
                else
                {
                    tb_meyar.Text = ((Excel.Range)range.Cells[2, 2]).Value2.ToString();
                } 
                // When the expert count is missing, a problem type is selected instead of setting
                // tb_khebreh.
                if (((Excel.Range)range.Cells[2, 3]).Value2 == null)
                {
                    cb_Noe_Masale.SelectedIndex = 1;
                }
                else
                {
                    tb_khebreh.Text = ((Excel.Range)range.Cells[2,3]).Value2.ToString();
                }
                progressBar1.Visible = true;
                // build_matris runs only after the count boxes are filled, and the loops below are
                // bounded by x, y and z.
                build_matris();
                progressBar1.Visible = true;
                dynamic col_goz;
                for (int i = 1; i <= y; i++)
                {
                    // Integer percentage; with y = 3 the bar steps to 33, 66 and 100.
                    progressBar1.Value = (i * 100) / y;
                    col_goz = ((Excel.Range)range.Cells[8, i + 1]).Value2;
                    // Only "-" or "بله" mark a criterion negative; any other value, including an
                    // empty cell, gives "+".
                    if (col_goz == "-" || col_goz == "بله")
                    {
                        array_Alamat_Meysar[i - 1] = "-";
                    }
                    else
                    {
                        array_Alamat_Meysar[i - 1] = "+";
                    }

                    if (((Excel.Range)range.Cells[7, i + 1]).Value2 == null)
                    {
                    }
                    else
                    {
                        array_vazn[i - 1] = ((Excel.Range)range.Cells[7, i + 1]).Value2;  //وزن معیار ها استخراج مشود
                    }
                    if (((Excel.Range)range.Cells[9, i + 1]).Value2 == null)
                    {
                        // Empty name cells are written as empty strings so stale names do not
                        // remain in grid row 2.
                        dataGridView1[i, 2].Value = "";
                    }
                    else
                    {
                        dataGridView1[i, 2].Value = ((Excel.Range)range.Cells[9, i + 1]).Value2.ToString();
                    }
                    progressBar1.Value = (i * 100) / y;
                }
                // Alternative names start at sheet row 10 and go to grid column 0 from row 3,
                // below the weight, sign and name rows.
                for (int i = 1; i <= x; i++)
                {
                    if (((Excel.Range)range.Cells[i + 9, 1]).Value2 == null)
                    {

                        dataGridView1[0, i + 2].Value = "";

                    }
                    else
                    {
                        dataGridView1[0, i + 2].Value = ((Excel.Range)range.Cells[i + 9, 1]).Value2.ToString();
                    }
                }

                // q is the row just above the current expert's block. With x = 3, expert 1 reads
                // rows 10 to 12, then q becomes 14 and expert 2 reads rows 15 to 17.
                int q = 9;
                for (int khebreh = 1; khebreh <= z; khebreh++)
                {
                    for (int kol_haye_goz = 1; kol_haye_goz <= y; kol_haye_goz++)
                    {
                        for (int radif_haye_goz = 1; radif_haye_goz <= x; radif_haye_goz++)
                        {
                            if (((Excel.Range)range.Cells[radif_haye_goz + q, kol_haye_goz + 1]).Value2 == null)
                            {
                            }
                            else
                            {
                                array_matris_asli[khebreh - 1, radif_haye_goz - 1, kol_haye_goz - 1] = (((Excel.Range)range.Cells[radif_haye_goz + q, kol_haye_goz + 1]).Value2);
                            }
                        }
                            progressBar1.Value = (kol_haye_goz * 100) / y;
                    }
                    // Marks this expert's matrix as loaded.
                    array_setvalue_khebrehha[(khebreh - 1)] = 1;
                    q = q + x + 2;
                }
                // The first argument 0 closes without saving. The references are then nulled so
                // the catch block does not close them a second time.
                xlWorkBook.Close(0, Missing.Value, Missing.Value);
                xlWorkBook = null;
                xlApp.Quit();
                xlApp = null;

                for (int i = 1; i <= y; i++)
                {
                    dataGridView1[i, 0].Value = array_vazn[i - 1];
                    dataGridView1[i, 1].Value = array_Alamat_Meysar[i - 1];
                    for (int j = 3; j < dataGridView1.RowCount; j++)
                    {                        
                        // The grid shows only the first expert's matrix; the other experts stay in
                        // array_matris_asli.
                        dataGridView1[i, j].Value = array_matris_asli[0, j - 3, i - 1];
                    }
                    progressBar1.Value = (i * 100) / y;
                }
                progressBar1.Visible = false;
            }
            catch (Exception error)
            {
                MessageBox.Show("پیغام خطا: "+error.Message);
                MessageBox.Show("بررسی نمایید: فایل اکسل انتخابی باید بسته باشد");
                MessageBox.Show("بررسی نمایید: قالب یا چینش اکسل باید رعایت شود. می توانید با ذخیره در اکسل از داخل نرم افزار قالب را مشاهده کنید");
                progressBar1.Visible = false;
                // Each object is closed only if it was created and not already released on the
                // normal path.
                if (xlWorkBook != null) xlWorkBook.Close(0, Missing.Value, Missing.Value);
                if (xlApp != null) xlApp.Quit();
            }
            }
        }
    }
}
