/*
 * Handles shrinking the criteria grid, listing saved Excel projects, the start-up activation check
 * and drawing the printed page. Form1_Load first fills listBox1 from the Excel folder and sets
 * default selections, then reads the settings and the registry under HKCU\SOFTWARE\bt. It hides
 * the form and shows Form2 modally when the stored values are missing, fail the character
 * comparison or throw. PrintDocumentOnPrintPage reads state that the calculation step fills
 * (dataGridView2, array_vazn, array_miangin, x, y) and the grid layout that build_matris creates,
 * so it is only useful after a successful calculation.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
namespace topsis3
{
    public partial class Form1 : Form
    {

//_____________________________________________________________________________________________________________________________________________

        private void remove_soton()//حذف ستون
        {

            // Without a built grid there is no column to remove, so it warns and stops here.
            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
                return;
            }
            else if (int.Parse(tb_meyar.Text) <= 2)
            {
                // Two criteria is the floor, matching the check in build_matris that rejects fewer
                // than 2.
                MessageBox.Show("!تعداد معیار کمتر از 2 نمی شود! ", "خطا");
            }
            else
            {

                // The last column is always the one removed, whichever cell is selected. Column 0
                // is the label column, so with y value columns ColumnCount is y + 1.
                dataGridView1.Columns.RemoveAt(dataGridView1.ColumnCount - 1);
                // The text box, y and Class1.y are all lowered by one so they keep matching the
                // grid's value columns. Example: 4 criteria becomes 3, and the grid drops from 5
                // to 4 columns.
                tb_meyar.Text = (int.Parse(tb_meyar.Text) - 1).ToString();

                // The assignment chain sets the field y first and then copies the same value into
                // Class1.y.
                Class1.y = y = y - 1;


                // The results no longer match the grid, so chart, Word, print, the list and full
                // Excel save are disabled until the calculation runs again.
                ts_dd_list.Enabled = false;
                btn_save_excel_complite.Enabled = false;
                btn_chart.Enabled = false;
                btn_word.Enabled = false;
                btn_print.Enabled = false;


            }
        }
        /// <summary>
        /// Fills listBox1 with the base names of the workbooks in a fixed folder on drive C.
        /// </summary>
        private void listbox_view()//لیست کردن فایلهای اکسل ذخیره شده در لیست باکس
        {
            // Any IO failure, such as no rights to create the folder, falls to the catch below,
            // which shows the exception text and a hint to create the folder by hand.
            try
            {
                // Files are looked up in this fixed folder only.
                string dirName = @"c:\vikorexcelfile";

                // The folder is created on first run so that GetFiles below has something to read.
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }

                DirectoryInfo dir = new DirectoryInfo(dirName);
                // The pattern *.xls* matches both .xls and .xlsx files.
                FileInfo[] info = dir.GetFiles("*.xls*");
                foreach (FileInfo f in info)
                {
                    // Names containing "~" are skipped, which leaves out Office's "~$" lock files.
                    // Only the name without extension is added, so two files that differ only in
                    // extension show up twice.
                    if (!f.Name.Contains("~"))
                        listBox1.Items.Add(Path.GetFileNameWithoutExtension(f.Name));

                }

               
                // The first entry is selected only when at least one file was found, because
                // setting SelectedIndex on an empty list would throw.
                if (listBox1.Items.Count != 0)
                {
                    listBox1.SelectedIndex = 0;

                }

            }

            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);//نمایش پیغام خطا
                MessageBox.Show("توجه داشته باشید باید در درایو c پوشه ای به نام vikorexcelfile  وجود داشته باشد. اگر وجود ندارد آن را دستی بسازید.", "اعلان");

            }
        }





        /// <summary>
        /// Load handler: prepares the UI, then runs the activation check that may hide this form
        /// and open Form2 instead.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)//لود فرم اول
        {
            // The saved-project list is filled before anything else, so it is ready even if the
            // activation check below hides the form.
            listbox_view();//فراخوانی تابع 

            cb_ashari2.SelectedIndex = 3;

       
            // Index 0 is the mode in which build_matris reads an expert count and enables the
            // expert combo box.
            cb_Noe_Masale.SelectedIndex = 0;

            // The start-up hint text, also restored by reset_matris.
            textBox4.Text = " در قسمت پروژه جدید تعداد گزینه و تعداد معیار را وارد و روی دکمه ساخت ماتریس کلیک نمایید یا از طریق تب پروژه گذشته و بازکردن از اکسل، پروژه مورد نظر را بارگزاری کنید";



            cb_Noe_Masale.SelectedIndex = 0;
            // The progress bar is shown only while build_matris or the calculation runs.
            progressBar1.Visible = false;




            /////////////////قسمت سریال نامبر//////////////////

            string tb2 =Properties.Settings.Default.tb2;
            // This default value is replaced by the registry value before any comparison is made.
            string tb3 = "ABCD-EFGH-IJKL-MNOP";



            // The whole check sits in one try: a missing value or a tb2/tb3 string too short for
            // Substring throws, and the catch then opens Form2 just like a failed check does.
            try
            {
                #region
                // When on_serials is false, the check reads SOFTWARE\bt\vi; otherwise it goes
                // through the run-count key SOFTWARE\bt\5vi first.
                if (Properties.Settings.Default.on_serials == false)
                {


                    // OpenSubKey returns null when the key does not exist, which the next
                    // condition handles before GetValue is called.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\vi");




                    // A missing key or value leads to marker "YA RAB" in setting tb, then the form
                    // is hidden and Form2 is shown modally.
                    if (key == null || key.GetValue("VI110") == null)
                    {
                        Properties.Settings.Default.tb = "YA RAB";//! فیلد در تنظیمات
                        Properties.Settings.Default.Save();
                        Form2 f2 = new Form2();
                        this.Hide();
                        f2.ShowDialog();
                    }
                    else
                    {
                        // The registry string is then compared character by character with setting
                        // tb2.
                        tb3 = key.GetValue("VI110").ToString();



                        // Four single characters must agree: tb2 position 5 must be "H", and tb2
                        // positions 6, 7 and 18 must equal characters of the registry value at the
                        // indexes shown. Any mismatch writes a different marker to tb and opens
                        // Form2.
                        if (tb2.Substring(5, 1) != "H" || tb2.Substring(6, 1) != tb3.Substring(10, 1) || tb2.Substring(7, 1) != tb3.Substring(16, 1) || tb2.Substring(18, 1) != tb3.Substring(17, 1))
                        {

                            Properties.Settings.Default.tb = "In the Name OF GOD";//! فیلد در تنظیمات
                            Properties.Settings.Default.Save();
                            Form2 f2 = new Form2();
                            this.Hide();
                            f2.ShowDialog();

                        }



                    }

                }
                #endregion

                #region on
                else
                {
                    #region
                    // This is the run-count branch: the value under 5vi is a short code rather
                    // than a serial.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\5vi");

                    if (key == null || key.GetValue("VI110") == null)
                    {
                        Properties.Settings.Default.tb = "YA RAB";//! فیلد در تنظیمات
                        Properties.Settings.Default.Save();
                        Form2 f2 = new Form2();
                        this.Hide();
                        f2.ShowDialog();
                        // Unlike the other failure paths, this one returns at once, so none of the
                        // checks below run.
                        return;

                    }
                    #endregion

                    #region
                    // Each code maps to a remaining-run count from 5 down to 1. Any other value,
                    // including the "ups" code that button2_Click writes at zero, maps to 0.
                    tb3 = key.GetValue("VI110").ToString();
                    if (tb3 == "pds") tb_10.Text = "5";
                    else if (tb3 == "qaz") tb_10.Text = "4";
                    else if (tb3 == "rbx") tb_10.Text = "3";
                    else if (tb3 == "szw") tb_10.Text = "2";
                    else if (tb3 == "tod") tb_10.Text = "1";
                    else tb_10.Text = "0";

                    // A count below 1 means no runs are left. The upper bound of 6 cannot be
                    // reached from the mapping above.
                    if (int.Parse(tb_10.Text) < 1 || int.Parse(tb_10.Text) > 6)
                    {
                       
                        // With no runs left, both settings and the value under SOFTWARE\bt\vi are
                        // overwritten, and on_serials is set to false. The next start therefore
                        // takes the first branch and fails its character comparison.
                        Properties.Settings.Default.tb3 = "forsate estefade be payan raside dobare faal konid";
                        Properties.Settings.Default.tb2 = "forsate estefadehh be payan raside dobare faal konid";


                        // CreateSubKey opens the key for writing and creates it if it is absent.
                        RegistryKey keys = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\bt\vi");
                        keys.SetValue("VI110", "forsate estefadeh az narmafazr be payan raside asttttttt");

                        
                        keys.Close();
                        Properties.Settings.Default.tb = "YA RAB";//! فیلد در تنظیمات
                        Properties.Settings.Default.on_serials = false;
                        Properties.Settings.Default.Save();
                        Form2 f2 = new Form2();
                        this.Hide();
                        f2.ShowDialog();
                    }

                    else
                    {
                        #region
                        // With runs left, the serial under SOFTWARE\bt\vi is still checked, using
                        // the same rule as the first branch except for one registry index.
                        RegistryKey keys = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\vi");
                        if (keys == null || keys.GetValue("VI110") == null)
                        {
                            Properties.Settings.Default.tb = "YA RAB";//! فیلد در تنظیمات
                            Properties.Settings.Default.Save();
                            Form2 f2 = new Form2();
                            this.Hide();
                            f2.ShowDialog();

                        }
                        #endregion

                        #region
                        else
                        {
                            // The serial read here is compared with tb2 the same way as in the
                            // first branch.
                            tb3 = keys.GetValue("VI110").ToString();

                            if (tb2.Substring(5, 1) != "H" || tb2.Substring(6, 1) != tb3.Substring(10, 1) || tb2.Substring(7, 1) != tb3.Substring(18, 1) || tb2.Substring(18, 1) != tb3.Substring(17, 1))
                            {
                               
                                // Any mismatch writes the marker to tb and hides this form behind
                                // Form2.
                                Properties.Settings.Default.tb = "In the Name OF GOD";//! فیلد در تنظیمات
                                Properties.Settings.Default.Save();
                                Form2 f2 = new Form2();
                                this.Hide();
                                f2.ShowDialog();

                            }
                            else

                                //زمانی که باشه فعالسازی شود فعالسازی نمایشگر تعداد دفعات فعال سازی
                                panel_forsat_estefade.Visible = true;



                        }
                        #endregion




                    }
                    #endregion

                }
                #endregion








            }
            catch
            {
                // Any exception in the checks above, for example a Substring past the end of tb2,
                // is treated the same as a failed check.
                Properties.Settings.Default.tb = "YA RAB";//! فیلد در تنظیمات
                Properties.Settings.Default.Save();
                Form2 f2 = new Form2();
                this.Hide();
                f2.ShowDialog();



            }














        }

        //-----------------------------------------


        private void PrintDocumentOnPrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws a single page with no HasMorePages, so whatever does not fit on one page is
            // cut off. Errors such as an unfilled result cell are shown in a message box instead
            // of stopping the print.
            try
            {

                // The two counts are drawn as captions with their values 30 units below them,
                // taken straight from the text boxes.
                e.Graphics.DrawString("تعداد گزینه", tb_goz.Font, Brushes.Black, 65, 25);
                e.Graphics.DrawString(tb_goz.Text, tb_goz.Font, Brushes.Black, 85, 55);

                e.Graphics.DrawString("تعداد معیار", tb_goz.Font, Brushes.Black, 150, 25);
                e.Graphics.DrawString(tb_meyar.Text, tb_meyar.Font, Brushes.Black, 170, 55);



                e.Graphics.DrawString("نتیجه", tb_goz.Font, Brushes.Black, 65, 115);



                e.Graphics.DrawString("وزن ها", tb_goz.Font, Brushes.Black, 60, 205);

                // Result names go in a row across the page. For b = 9 the x position is -500 + 630
                // = 130, and each later item is 70 units further right, so the loop offset of 9
                // only shifts the origin.
                for (int b = 9; b <= x + 8; b++)
                {
                    e.Graphics.DrawString(dataGridView2[0, b - 9].Value.ToString(), tb_meyar.Font, Brushes.Black, -500 + b * 70, 105);
                }

                // The matching rounded index values from dataGridView2 column 1 are drawn 20 units
                // below their names, in the sorted order the calculation left.
                for (int b = 9; b <= x + 8; b++)
                {
                    e.Graphics.DrawString(dataGridView2[1, b - 9].Value.ToString(), tb_meyar.Font, Brushes.Black, -500 + b * 70, 125);
                }

                // Alternative names come from grid rows 3 and up (b - 9 + 3), drawn down the left
                // edge starting at y = 42 + 9*25 = 267, 25 units apart.
                for (int b = 9; b <= x + 8; b++)
                {
                    e.Graphics.DrawString(dataGridView1[0, b - 9 + 3].Value.ToString(), tb_meyar.Font, Brushes.Black, 60, 42 + b * 25);
                }


                // Weights are indexed by criterion, so this loop runs to y instead of x. They come
                // from array_vazn, which holds entropy weights when those were used.
                for (int b = 9; b <= y + 8; b++)
                {
                    e.Graphics.DrawString(array_vazn[b - 9].ToString(), tb_meyar.Font, Brushes.Black, -500 + b * 70, 205);
                }


                for (int b = 9; b <= y + 8; b++)
                {
                    // Criterion names come from grid row 2 and are shifted 10 units left of the
                    // weights above them.
                    e.Graphics.DrawString(dataGridView1[b - 9 + 1, 2].Value.ToString(), tb_meyar.Font, Brushes.Black, -510 + b * 70, 245);
                }


                // The body of the table is the averaged matrix: criterion c sets the column (x
                // from 130, step 70) and alternative d sets the row (y from 267, step 25), with
                // each value rounded to ragham_ashar decimals.
                for (int c = 9; c <= y + 8; c++)
                {
                    for (int d = 9; d <= x + 8; d++)
                    {

                        e.Graphics.DrawString(Math.Round(array_miangin[d - 9, c - 9], ragham_ashar).ToString(),
                            tb_meyar.Font, Brushes.Black, -500 + c * 70, 42 + d * 25);

                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);
            }
        }

    }

}
