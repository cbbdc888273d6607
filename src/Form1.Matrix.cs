/*
 * Builds the decision grid, keeps one stored matrix slot per expert, and computes the ranking when
 * the calculate button is clicked. build_matris lays out dataGridView1 with three header rows
 * (weights, "+"/"-" criterion type, criterion names) above one row per alternative, and allocates
 * the arrays sized from the entered counts. save_matris copies the grid into one expert's slot.
 * button2_Click then averages the slots, optionally derives entropy weights, normalises, finds the
 * best and worst value for each criterion, combines the weighted sum and maximum distance into an
 * index, and writes the sorted ranking to dataGridView2 and Class1. Adding or removing rows and
 * columns resizes the stored arrays to match and disables the outputs until the next calculation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;


namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Prints the result page drawn by PrintDocumentOnPrintPage after the user picks a printer.
        /// </summary>
        public void print_direct()
        {
            // Setting tb equal to "vi110" is the only state this file treats as activated.
            // Printing is refused otherwise.
            if (Properties.Settings.Default.tb != "vi110")
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else
            {
                if (!create_matris) { MessageBox.Show(" ماتریس ساخته نشده است","خطا"); return; }
                // run_tester is set only at the end of a successful calculation and cleared by
                // reset_matris, so printing before a calculation is blocked.
                if (!run_tester){MessageBox.Show(" محاسبه انجام نشده است" , "خطا"); return; }
                // More than 10 criteria only triggers advice to print from Excel instead; printing
                // still goes ahead, because the page is drawn 70 units per criterion.
                if (y > 10) { MessageBox.Show("برای معیار های بالای 10 مورد، بهتر است بعد از ذخیره در اکسل، از داخل اکسل پرینت شود"); }

                if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Drawing.Printing.PrintDocument docToPrint = new System.Drawing.Printing.PrintDocument();
                    // A new PrintDocument is created on each call, so the handler is attached only
                    // once per print job.
                    docToPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocumentOnPrintPage);
                    docToPrint.PrinterSettings = printDialog1.PrinterSettings;
                    docToPrint.Print();

                }

            }
        }
        
        /// <summary>
        /// Reads the counts from the text boxes and rebuilds dataGridView1 and the working arrays
        /// from them.
        /// </summary>
        public void build_matris()
        {
         

            // An empty box is filled with a default and the method ends without building, so the
            // user must click again to use that default.
            if (tb_goz.Text == "") { MessageBox.Show("تعداد گزینه ها را وارد نمایید"); tb_goz.Text = "2"; }
            else if (tb_meyar.Text == "") { MessageBox.Show("تعداد معیارها را وارد نمایید"); tb_meyar.Text = "3"; }
            else if (tb_sabete_v.Text == "") { MessageBox.Show("ثابت v رو تکمیل نمایید"); tb_sabete_v.Text = "0.5"; }            
            
            else
            {
                // These parses run before any range check, so non-numeric text throws a
                // FormatException here.
                x = int.Parse(tb_goz.Text);
                y = int.Parse(tb_meyar.Text);
                Class1.x = x;
                Class1.y = y;

                if (cb_Noe_Masale.SelectedIndex == 0)
                {
                    // The expert count is needed only in mode 0; in mode 1, z is not read and
                    // keeps its current value.
                    if (tb_khebreh.Text == "") { MessageBox.Show("تعداد خبرگان را وارد نمایید"); tb_khebreh.Text = "2"; return; }
                    z = int.Parse(tb_khebreh.Text);
                }
                // save_matris assigns this same value before it changes cb_khebreh's selection.
                comboindex_befor = 99999999;

                if (create_matris)
                {
                    // Rebuilding over an existing grid needs a Yes; No returns with nothing
                    // changed.
                    DialogResult re = MessageBox.Show("داده های ماتریس قبلی از بین خواهد رفت، آیا مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo);
                    if (re == System.Windows.Forms.DialogResult.Yes)
                    {
                        // reset_matris writes default counts and mode back to the controls, so the
                        // user's entries are saved first and restored right after it runs.
                        string goz = tb_goz.Text, meyar = tb_meyar.Text, khebreh = tb_khebreh.Text;
                        int noe_masale = cb_Noe_Masale.SelectedIndex;
                        reset_matris();
                        tb_goz.Text = goz; tb_meyar.Text = meyar; tb_khebreh.Text = khebreh;
                        cb_Noe_Masale.SelectedIndex = noe_masale;
                    }
                    if (re == System.Windows.Forms.DialogResult.No)
                    {
                        return;

                    }
                }

                // Below 2 alternatives or criteria the method stops. Without activation, more than
                // 4 of either is also refused. The non-short-circuit & means both sides, including
                // int.Parse, are always evaluated.
                if (x < 2) { MessageBox.Show("تعداد گزینه از 2 کمتر نمی تواند باشد", "خطا"); }
                else if (y < 2) { MessageBox.Show("تعداد معیار از 2 کمتر نمی تواند باشد", "خطا"); }
                else if ((Properties.Settings.Default.tb != "vi110") & (int.Parse(tb_meyar.Text) > 4)) { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. در اجرای آزمایشی حداکثر تعداد گزینه و معیار قابل استفاده 4 می باشد", "اعلان"); }
                else if ((Properties.Settings.Default.tb != "vi110") & (int.Parse(tb_goz.Text) > 4)) { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. در اجرای آزمایشی حداکثر تعداد گزینه و معیار قابل استفاده 4 می باشد", "اعلان"); }

                else
                {
                    // Every working array is allocated fresh at the new size. array_matris_asli
                    // has one slot per expert, and array_setvalue_khebrehha starts at all zeros,
                    // which button2_Click reads as experts still to be filled.
                    array_vazn = new double[y];
                    array_Alamat_Meysar = new string[y];
                    array_matris_asli = new double[z, x, y];
                    array_setvalue_khebrehha = new int[z];
                    progressBar1.Visible = true;
                    create_matris = true;
                    // Removing all columns also drops every row, so the grid is rebuilt from
                    // scratch below.
                    dataGridView1.Columns.Clear();
                    cb_khebreh.Items.Clear();

                    DataGridViewCellStyle style;
                    if (cb_Noe_Masale.SelectedIndex == 0)
                    {
                        cb_khebreh.Enabled = true;
                        btn_bezafeh_khebre.Enabled = true;
                        btn_menha_khebre.Enabled = true;
                        // The combo box lists one entry per expert, and the first is selected.
                        for (int i = 1; i <= z; i++)
                        {
                            cb_khebreh.Items.Add("خبره" + i);
                        }
                        cb_khebreh.SelectedIndex = 0;
                    }

                    // Layout: column 0 holds labels, plus one column per criterion. Rows 0 to 2
                    // are weights, criterion type and criterion name, followed by one row per
                    // alternative. Example: 3 alternatives and 4 criteria give a 5-column, 6-row
                    // grid.
                    dataGridView1.ColumnCount = y + 1;
                    dataGridView1.RowCount = x + 3;
                    dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Loop i runs over columns 1 to ColumnCount - 1. It numbers each header, sets
                    // the row-2 name (columns are labelled as experts in mode 1, as criteria
                    // otherwise), and defaults row 1 to "+".
                    for (int i = 2; i <= dataGridView1.ColumnCount; i++)
                    {
                        dataGridView1.Columns[i - 1].HeaderCell.Value = (i - 1).ToString();
                        dataGridView1.Columns[i-1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (cb_Noe_Masale.SelectedIndex == 1) dataGridView1[i - 1, 2].Value = "خبره" + (i - 1);
                        else dataGridView1[i - 1, 2].Value = "معیار" + (i - 1);
                        dataGridView1.Columns[i - 1].Width = 70;
                        dataGridView1.Columns[i - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dataGridView1[i - 1, 1].Value = "+";
                        // The column is typed decimal for numeric entry, while rows 1 and 2 are
                        // set back to string so "+", "-" and names are accepted.
                        dataGridView1.Columns[i - 1].ValueType = typeof(decimal);
                        dataGridView1[i - 1, 2].ValueType = typeof(string);
                        dataGridView1[i - 1, 1].ValueType = typeof(string);

                        // In entropy mode the weight cell is locked and filled with a text label.
                        // button2_Click parses weights only in manual mode, so this label is never
                        // read as a number.
                        if (ts_antropy.Checked)
                        {
                            dataGridView1[i - 1, 0].ReadOnly = true;
                            dataGridView1[i - 1, 0].Value = "آنتروپی";
                        }
                        dataGridView1.Columns[i - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Progress is computed in integer percent. For 5 columns, i = 2 gives
                        // 1*100/5 = 20.
                        progressBar1.Value = ((i - 1) * 100) / dataGridView1.ColumnCount;
                    }

                    // Alternatives start at row index 3, so the row for i = 4 is numbered and
                    // named 1.
                    for (int i = 4; i <= dataGridView1.RowCount; i++)
                    {
                        dataGridView1.Rows[i - 1].HeaderCell.Value = (i - 3).ToString();
                        dataGridView1[0, i - 1].Value = "گزینه" + (i - 3);
                        progressBar1.Value = ((i - 3) * 100) / dataGridView1.RowCount;

                    }

                    style = new DataGridViewCellStyle();
                    style.Font = new System.Drawing.Font(dataGridView1.Font, FontStyle.Bold);
                    dataGridView1[0, 0].Style = style;
                    dataGridView1[0, 1].Style = style;
                    dataGridView1[0, 2].Style = style;
                    dataGridView1[0, 0].Value = "وزن ها";
                    dataGridView1[0, 1].Value = "نوع معیار";
                    dataGridView1[0, 2].Value = "ماتریس تصمیم";
                    dataGridView1.Rows[0].HeaderCell.Value = "-->";
                    dataGridView1.Rows[1].HeaderCell.Value = "-->";
                    dataGridView1.Columns[0].DefaultCellStyle.BackColor = Color.Aqua;
                    dataGridView1.Rows[2].DefaultCellStyle.BackColor = Color.Aqua;
                    dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.PaleGoldenrod;
                    dataGridView1.Rows[1].DefaultCellStyle.BackColor = Color.PaleGreen;
                    // Freezing rows 0 to 2 and column 0 keeps the headers and labels visible while
                    // scrolling.
                    dataGridView1.Rows[2].Frozen = true;
                    dataGridView1.Columns[0].Frozen = true;
                    dataGridView1.RowHeadersWidth = 51;
                    dataGridView1[0, 0].ReadOnly = true;
                    dataGridView1[0, 1].ReadOnly = true;
                    dataGridView1[0, 2].ReadOnly = true;

                    btn_gozBezafeh.Enabled = true;
                    btn_gozMenha.Enabled = true;
                    btn_delete_row_selected.Enabled = true;
                    btn_delete_culmn_selected.Enabled = true;
                    btn_meyarBezafeh.Enabled = true;
                    btn_meyarMEnHa.Enabled = true;



                    btn_new.Enabled = true;
                    btn_mohasebat.Enabled = true;

                    textBox4.Text = "ماتریس با موفقیت ساخته شد. آن را تکمیل سپس روی دکمه محاسبه کلیک کنید. می توانید از /به/ اکسل Copy و paste نمایید";
                    progressBar1.Visible = false;
                    this.tabControl1.SelectedIndex = 1;
                }
            }
        }


        /// <summary>
        /// Copies the alternative rows of dataGridView1 into slot shomare_khebre of
        /// array_matris_asli, after validating the grid.
        /// </summary>
        public void save_matris(int shomare_khebre )
        {
            // Every cell is checked, including the label column and the header rows, and a single
            // empty cell cancels the save.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if ((row.Cells[i].Value == null) || (row.Cells[i].Value == DBNull.Value))
                    {
                        // In mode 0, the combo box is moved back to the expert being saved and
                        // stop_combo_run is set, so the user stays on the incomplete expert.
                        if (cb_Noe_Masale.SelectedIndex == 0)
                        {
                            comboindex_befor = 99999999;
                            cb_khebreh.SelectedIndex = shomare_khebre;
                            stop_combo_run = true; 
                        }
                        MessageBox.Show("خانه های ماتریس برای خبره مورد نظر را به طور کامل تکمیل نمایید");
                        return;

                    }
                }
            }
            for (int j = 1; j < dataGridView1.ColumnCount; j++)
            {
                // A type cell other than "+" or "-" is reset to "+" and the save stops. Columns
                // before it have already been copied into the slot.
                if ((dataGridView1[j, 1].Value.ToString() != "+") & (dataGridView1[j, 1].Value.ToString() != "-")) { MessageBox.Show("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد"); dataGridView1[j, 1].Value = "+"; return; }

                for (int i = 3; i < dataGridView1.RowCount; i++)
                {
                    // Grid row i maps to alternative i - 3. double.Parse uses the current culture,
                    // so the decimal separator follows the system settings.
                    array_matris_asli[shomare_khebre, i - 3, j - 1] = double.Parse(dataGridView1[j, i].Value.ToString() );
                }
            }
        }


        /// <summary>
        /// Calculate handler: validates the grid, stores the current expert, and runs the whole
        /// ranking computation.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // The first empty cell becomes the current cell, so the user is taken straight
                    // to it.
                    if ((row.Cells[i].Value == null) || (row.Cells[i].Value == DBNull.Value))
                    {
                        MessageBox.Show("خانه مشخص شده از ماتریس را تکمیل نمایید");
                        dataGridView1.CurrentCell = row.Cells[i];
                        return;
                    }
                }
            }
            
            //save vazn & alamat meyar
            for (int j = 1; j < dataGridView1.ColumnCount; j++)
            {
                // An empty weight is replaced with "0.1" and the calculation stops; the user has
                // to click again.
                if (dataGridView1[j, 0].Value.ToString() == "") { MessageBox.Show("وزن ها را تکمیل نمایید"); dataGridView1[j, 0].Value = "0.1" ; return; }
                // Weights are read from the grid only in manual mode. Otherwise array_vazn is left
                // for vazndehi_antropy, called after averaging.
                if(ts_dasti.Checked ) array_vazn[j - 1] = double.Parse(dataGridView1[j, 0].Value.ToString() );

                if ((dataGridView1[j, 1].Value.ToString() != "+") & (dataGridView1[j, 1].Value.ToString() != "-")) { MessageBox.Show("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد"); dataGridView1[j, 1].Value = "+"; return; }
                
                // Criterion types are stored as "+" or "-" and later decide whether the best value
                // is the maximum or the minimum.
                array_Alamat_Meysar[j - 1] = dataGridView1[j, 1].Value.ToString();
                
            }
            // Mode 1 keeps a single matrix in slot 0. In mode 0 the current expert is saved, and
            // the calculation stops at the first expert whose array_setvalue_khebrehha entry is
            // still 0.
            if(cb_Noe_Masale.SelectedIndex == 1)save_matris(0);
            else
            {
                save_matris(cb_khebreh.SelectedIndex);
                for (int i = 0; i < z; i++)
                {
                    if (array_setvalue_khebrehha[i] == 0)
                    {
                        cb_khebreh.SelectedIndex = i;
                        MessageBox.Show("لطفا " + cb_khebreh.SelectedItem.ToString() + " را تکمیل نمایید ", "اعلان");
                        return;
                    }
                }
                
            }


            // With the run-count licence, the code under 5vi is turned into a count of remaining
            // runs and checked before any work is done.
            if (Properties.Settings.Default.on_serials)
            {
                panel_forsat_estefade.Visible = true;
                Microsoft.Win32.RegistryKey RK = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\5vi");
                string val_on_reg = RK.GetValue("VI110").ToString();

                if (val_on_reg == "pds") tb_10.Text = "5";
				else if (val_on_reg == "qaz") tb_10.Text = "4";
				else if (val_on_reg == "rbx") tb_10.Text = "3";
				else if (val_on_reg == "szw") tb_10.Text = "2";
				else if (val_on_reg == "tod") tb_10.Text = "1";
		       else tb_10.Text = "0";


                // With no runs left, the calculation is refused. The user is asked to confirm
                // before a run is used up.
                if ((int.Parse(tb_10.Text) < 1) || (int.Parse(tb_10.Text) > 6))
                {
                    MessageBox.Show("فرصت استفاده به پایان رسیده است.", "اعلان");
                    MessageBox.Show("برای فعالسازی مجدد نرم افزار را بسته و دوباره باز کنید", "اعلان");
                    progressBar1.Visible = false;
                    return;
                }


                DialogResult re = MessageBox.Show("یک فرصت اجرا از شما کسر خواهد شد.آیا مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo);
                if (re == System.Windows.Forms.DialogResult.Yes) { }

                else if (re == System.Windows.Forms.DialogResult.No)
                {
                    progressBar1.Visible = false;
                    return;
                }


            }



            // The result arrays in Class1 are sized for this run's counts before they are filled.
            Class1.x = x;
            Class1.y = y;

            Class1.natijeh_name = new string[x];
            Class1.natijeh_number = new double[x];
            Class1.natijeh_vazn = new double[y];
            Class1.natijeh_vazn_name = new string[y];

            // An empty v constant defaults to 0.5, which weights the sum and maximum terms equally
            // below.
            if ((tb_sabete_v.Text == "") || (tb_sabete_v.Text == null)) tb_sabete_v.Text = "0.5";



            // All working arrays are allocated fresh, so sums such as arr_fasele_mosbat start at
            // zero on every run.
            array_miangin = new double[x, y];
            arr_normal = new double[x, y];
            arr_zarb = new double[x, y];
            arr_fasele_mosbat = new double[x];
            arr_fasele_manfi = new double[x];

            arr_behineh_mosbat = new double[y];
            arr_behineh_manfi = new double[y];
            array_shakhes_vikor = new double[x];

            // Averages the experts' matrices cell by cell. Values are summed over k and divided by
            // z on the last pass. Example: two experts with 4 and 6 give (4 + 6) / 2 = 5.
            for(int k = 0 ; k< z ; k ++)
            {
                for(int j =0 ; j<x ; j++)
                {
                    for(int i =0 ; i<y ; i++)
                    {
                             array_miangin [j,i]= array_miangin[j,i]+array_matris_asli[k,j,i];
                            if (k == (z - 1))    array_miangin[j, i] = array_miangin[j,i] / z;
                    }
                }
            }
            

            if (ts_antropy.Checked)
            {
                // Entropy weighting runs on the averaged matrix, after averaging and before
                // normalisation.
                vazndehi_antropy();
            }

            //مرحله 3 
            for (int j = 0; j < y; j++)
            {

                // Vector normalisation: each value is divided by the square root of its column's
                // sum of squares. Example: 3 and 4 give root 5, so 0.6 and 0.8.
                double karesum = 0 ;
                for (int i = 0; i < x; i++)
                {
                    karesum +=System.Math.Pow(array_miangin[i, j], 2);
                }
                karesum = System.Math.Sqrt(karesum);
                // An all-zero column would divide by zero and give NaN. The tiny substitute makes
                // every value in it 0 instead.
                if (karesum == 0) { karesum = 0.0000001; }
                for (int i = 0; i < x; i++)
                {
                    arr_normal[i, j] = array_miangin[i, j] / karesum;
                    // = D5 / SQRT(SUMPRODUCT($C$5 : $C$9, $C$5 : $C$9))
                }
                progressBar1.Value = ((j + 1) * 100) / y;
            }


            // This assigns the same array reference, not a copy, so Class1 sees the weights in
            // use.
            Class1.natijeh_vazn = array_vazn;
            //مرحله 4
            //    =D20 * $C$12
            for (int j = 0; j < y; j++)
            {
                // Row 2 of each column supplies the name that goes with each weight in Class1.
                Class1.natijeh_vazn_name[j] = dataGridView1[j + 1, 2].Value.ToString();
                for (int i = 0; i < x; i++)
                {
                    // Weighted normalised value: normalised value times that criterion's weight.
                    arr_zarb[i, j] = arr_normal[i, j] * array_vazn[j];
                }
                progressBar1.Value = ((j + 1) * 100) / y;
            }


            double temp;
            //=if(H23<I23,I23,H23)
            for (int j = 0; j < y; j++)
            {
                // Best value per criterion: the largest weighted value for "+", the smallest for
                // "-". Example: with "+", values 0.2, 0.5 and 0.3 give 0.5.
                temp = arr_zarb[0, j];
                if (array_Alamat_Meysar[j] == "-")
                {
                    for (int i = 0; i < x; i++)
                    {
                        if (temp > arr_zarb[i, j])
                        {
                            temp = arr_zarb[i, j];
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < x; i++)
                    {
                        if (temp < arr_zarb[i, j])
                        {
                            temp = arr_zarb[i, j];
                        }
                    }
                }

                arr_behineh_mosbat[j] = temp;
                progressBar1.Value = ((j + 1) * 100) / y;
            }

            //=if(H23<I23,H23,I23)
            for (int j = 0; j < y; j++)
            {

                // Worst value per criterion, the mirror of the loop above: the smallest for "+",
                // the largest for "-".
                temp = arr_zarb[0, j];
                if (array_Alamat_Meysar[j] == "-")
                {
                    for (int i = 0; i < x; i++)
                    {
                        if (temp < arr_zarb[i, j])
                        {
                            temp = arr_zarb[i, j];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < x; i++)
                    {
                        if (temp > arr_zarb[i, j])
                        {
                            temp = arr_zarb[i, j];
                        }
                    }
                }

                arr_behineh_manfi[j] = temp;
                progressBar1.Value = ((j + 1) * 100) / y;
            }


            // = ($C$12 * (I29 - H13) / ($I$29 - $H$29))

            for (int j = 0; j < y; j++)
            {
                // For each alternative, temp2 is weight × (best − value) / (best − worst), which
                // is 0 at the best value and equals the weight at the worst. arr_fasele_mosbat
                // sums it over the criteria, and arr_fasele_manfi keeps its largest value.
                double temp2;
                temp2 = 0;
                for (int i = 0; i < x; i++)
                {
                    // When best equals worst, every alternative ties on this criterion, and the
                    // term is set to 0 to avoid dividing by zero.
                    if ((arr_behineh_mosbat[j] - arr_behineh_manfi[j]) == 0) temp2 = 0; else
                        temp2 = array_vazn[j] * (arr_behineh_mosbat[j] - arr_zarb[i, j]) / (arr_behineh_mosbat[j] - arr_behineh_manfi[j]);
                    arr_fasele_mosbat[i] = arr_fasele_mosbat[i] + temp2;
                    if (arr_fasele_manfi[i] < temp2)
                    {
                        arr_fasele_manfi[i] = temp2;
                    }
                }
                progressBar1.Value = ((j + 1) * 100) / y;
            }

            double[] d;
            d = new double[x];
            // v is parsed with the invariant culture, so it must use "." whatever the system
            // culture.
            double v = double.Parse(tb_sabete_v.Text, System.Globalization.CultureInfo.InvariantCulture);
            for (int i = 0; i < x; i++)
            {
                double p;
                // Each distance is rescaled to 0 to 1 across the alternatives and weighted by v
                // and 1 − v. Example: sums 0.2, 0.5, 0.8 and maxima 0.1, 0.3, 0.3 with v = 0.5
                // give 0.25 + 0.5 = 0.75 for the middle one. Equal values in a series give a term
                // of 0.
                if (arr_fasele_mosbat.Max() - arr_fasele_mosbat.Min() == 0) p = 0; else
                    p = v * (arr_fasele_mosbat[i] - arr_fasele_mosbat.Min()) / (arr_fasele_mosbat.Max() - arr_fasele_mosbat.Min());

                double n;
                if (arr_fasele_manfi.Max() - arr_fasele_manfi.Min() == 0) n = 0; else
                    n = (1 - v) * (arr_fasele_manfi[i] - arr_fasele_manfi.Min()) / (arr_fasele_manfi.Max() - arr_fasele_manfi.Min());
                d[i] = p + n;
                // The stored index is d itself when ts_shakhes_nozoli is checked, and 1 − d
                // otherwise; for the example above that is 0.25.
                if (ts_shakhes_nozoli.Checked) array_shakhes_vikor[i] = d[i];
                else array_shakhes_vikor[i] = 1 - d[i];
            }

            // dataGridView2 gets one row per alternative: the name from grid column 0 and the
            // index rounded to ragham_ashar digits.
            dataGridView2.Rows.Clear();
            dataGridView2.RowCount = x;


            dataGridView2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView2.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView2.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView2.RowHeadersWidth = 49;
            dataGridView2.TopLeftHeaderCell.Value = "رتبه";
            dataGridView2.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            for (int i = 0; i < x; i++)
            {
                dataGridView2[0, i].Style.BackColor = Color.Aqua;
                dataGridView2[1, i].Style.BackColor = Color.LawnGreen;
                dataGridView2[0, i].Value = dataGridView1[0, i + 3].Value;
                // Math.Round returns a double, so the value is boxed as a double, which the
                // comparer below unboxes with a cast.
                dataGridView2[1, i].Value = System.Math.Round(array_shakhes_vikor[i], ragham_ashar);
                
            }

            

            // مرتب سازی با مقایسه عددی شاخص؛ Sort(ستون) در Mono اختلاف های کمتر از 1 را برابر می گیرد
            int jahat = ts_shakhes_nozoli.Checked ? 1 : -1;
            // jahat is 1 for ascending order when ts_shakhes_nozoli is checked and −1 for
            // descending otherwise, so the preferred alternative ends up in the first row either
            // way.
            dataGridView2.Sort(System.Collections.Generic.Comparer<DataGridViewRow>.Create((a, b) => jahat * ((double)a.Cells[1].Value).CompareTo((double)b.Cells[1].Value)));

          
            // After sorting, row i gets rank i + 1, and the sorted names and indices are copied
            // into Class1.
            for (int i = 0; i < x; i++)
            {
                dataGridView2.Rows[i].HeaderCell.Value = (i + 1).ToString();

                Class1.natijeh_name[i] = dataGridView2[0, i].Value.ToString();
                // The index goes through ToString and double.Parse, both in the current culture.
                Class1.natijeh_number[i] = double.Parse(dataGridView2[1, i].Value.ToString());
            }


            btn_chart.Enabled = true;
            btn_excel.Enabled = true;
            btn_word.Enabled = true;
            btn_print.Enabled = true;
            ts_dd_list.Enabled = true;
            btn_save_excel_complite.Enabled = true;
            // run_tester allows printing, and the output buttons are enabled only from this point
            // on.
            run_tester = true;

            progressBar1.Visible = false;



            // One run is charged after a successful calculation: the count drops by one, and the
            // code for the new count is written back under 5vi.
            if (Properties.Settings.Default.on_serials)
            {
                tb_10.Text = (int.Parse(tb_10.Text) - 1).ToString();
                string tu9 = "sdasdg";
                // The mapping is the reverse of the one used when reading. Example: 5 becomes 4
                // and is stored as "qaz". A count of 0 is stored as "ups", which reads back as 0.
                if (int.Parse(tb_10.Text) == 5) tu9 = "pds";
				else if (int.Parse(tb_10.Text) == 4) tu9 = "qaz";
				else if (int.Parse(tb_10.Text) == 3) tu9 = "rbx";
				else if (int.Parse(tb_10.Text) == 2) tu9 = "szw";
				else if (int.Parse(tb_10.Text) == 1) tu9 = "tod";
				else tu9 = "ups";
                 // The key is opened writable so SetValue can write to it.
                 Microsoft.Win32.RegistryKey key123 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\5vi",true);
                key123.SetValue("VI110", tu9);



                // When the last run is used, settings tb2 and tb3 are overwritten and a value is
                // written under SOFTWARE\bt\to.
                if ((int.Parse(tb_10.Text) < 1) || (int.Parse(tb_10.Text) > 6))
                {
                    Properties.Settings.Default.tb3 = "forsate estefade be payan raside dobare faal konid";
                    Properties.Settings.Default.tb2 = "forsate estefadehh be payan raside dobare faal konid";

                    Microsoft.Win32.RegistryKey Bernamhe = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\bt\to");

                    Bernamhe.SetValue("VI110", "forsate estefadeh az narmafazr be payan raside asttttttt");
                    Bernamhe.Close();

                    Properties.Settings.Default.Save();
                }
            }
             
            textBox4.Text = "محاسبه با موفقیت انجام شد. حال می توانید با استفاده از گزینه های موجود در /دریافت خروجی/ آن را ذخیره نمایید.";
            this.tabControl1.SelectedIndex = 2;
            ts_dd_list.Enabled = true;
        }

      


        /// <summary>
        /// Asks for confirmation, then clears the project and returns to the first tab; No leaves
        /// everything as it was.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult re = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (re == System.Windows.Forms.DialogResult.Yes)
            {
                this.tabControl1.SelectedIndex = 0;
                reset_matris();
            }
            else if (re == System.Windows.Forms.DialogResult.No)
            {

            }
         
        }

        /// <summary>
        /// Returns the form to its start-up state: output and edit buttons disabled, both grids
        /// cleared, default counts in the text boxes, and both state flags false. build_matris
        /// depends on create_matris being false afterwards.
        /// </summary>
        public void reset_matris()
        {
            ts_dd_list.Enabled = false;
            btn_save_excel_complite.Enabled = false;
            btn_chart.Enabled = false;
            btn_word.Enabled = false;
            btn_print.Enabled = false;
            cb_khebreh.Enabled = false;
            btn_bezafeh_khebre.Enabled = false;
            btn_menha_khebre.Enabled = false;
            cb_khebreh.Items.Clear();

            btn_gozBezafeh.Enabled = false;
            btn_gozMenha.Enabled = false;
            btn_delete_culmn_selected.Enabled = false;
            btn_delete_row_selected.Enabled = false;
            btn_meyarBezafeh.Enabled = false;
            btn_meyarMEnHa.Enabled = false;
            btn_new.Enabled = false;
            btn_mohasebat.Enabled = false;
            // Mode is reset to 0, which is why build_matris restores the user's mode right after
            // calling this.
            cb_Noe_Masale.SelectedIndex = 0;

            dataGridView1.Columns.Clear();
            dataGridView2.Rows.Clear();
            tb_goz.Text = "2";
            tb_meyar.Text = "3";
            tb_khebreh.Text = "1";
            create_matris = false;
            run_tester = false;
            textBox4.Text =" در قسمت پروژه جدید تعداد گزینه و تعداد معیار را وارد و روی دکمه ساخت ماتریس کلیک نمایید یا از طریق تب پروژه گذشته و بازکردن از اکسل، پروژه مورد نظر را بارگزاری کنید";
        }


        private void button5_Click(object sender, EventArgs e)
        {
            new_satr();
            
        }
        /// <summary>
        /// Adds one alternative row at the bottom and grows array_matris_asli to match.
        /// </summary>
        void new_satr()
        {
            if (!create_matris)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }

            else if ((Properties.Settings.Default.tb != "vi110") &
               (int.Parse(tb_goz.Text) > 3))
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان");
            }
            else
            {

                dataGridView1.Rows.Add();
                x++;
                Class1.x = x;
                tb_goz.Text = x.ToString();
                // The new row is numbered RowCount − 3 because of the three header rows. With 3
                // alternatives the new row is number 4.
                dataGridView1.Rows[dataGridView1.RowCount - 1].HeaderCell.Value = (dataGridView1.RowCount - 3).ToString();
                dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0].Value = "گزینه" + (dataGridView1.RowCount - 3).ToString() + "جدید";
                // Criterion types are rebuilt from the grid on every calculation, so this array is
                // just reallocated.
                array_Alamat_Meysar = new string[y];

                // The old rows are copied into a temp array at the new size, then back into a
                // fresh array_matris_asli. The new last row starts at 0 for every expert.
                double[,,] temp;
                temp = new double[z,x, y];

                for (int z1 = 0; z1 < z; z1++)
                {
                    for (int i = 0; i < y; i++)
                    {
                        // Only the first x − 1 rows existed before, so copying stops there to
                        // avoid reading past the old array.
                        for (int j = 0; j < (x - 1); j++)
                        {
                            temp[z1 , j, i] = array_matris_asli[z1, j, i];
                        }
                    }
                }

                array_matris_asli = new double[z, x, y];

                for (int z2 = 0; z2 < z; z2++)
                {
                    for (int j = 0; j < y; j++)
                    {
                        for (int i = 0; i < x; i++)
                        {
                            array_matris_asli[z2, i, j] = temp[z2, i, j];
                        }
                    }
                }
                // The results no longer match the grid, so the outputs are disabled until the next
                // calculation.
                ts_dd_list.Enabled = false;
                btn_save_excel_complite.Enabled = false;
                btn_chart.Enabled = false;
                btn_word.Enabled = false;
                btn_print.Enabled = false;
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            new_soton();
        }

        /// <summary>
        /// Adds one criterion column at the right and grows the criterion-sized arrays to match.
        /// </summary>
        void new_soton()
        {
            if (!create_matris)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }

            else if ((Properties.Settings.Default.tb != "vi110") &
                 (int.Parse(tb_meyar.Text) > 3))
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان");
            }
            else
            {
                // The new column's header shows the old ColumnCount, which equals the new
                // criterion number. Example: 4 columns means 3 criteria, so the new header is "4".
                dataGridView1.Columns.Add("new column", dataGridView1.ColumnCount.ToString());
                dataGridView1.Columns[dataGridView1.ColumnCount - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[dataGridView1.ColumnCount - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[dataGridView1.ColumnCount - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                tb_meyar.Text = (int.Parse(tb_meyar.Text) + 1).ToString();
                // The weight cell and every alternative cell are typed decimal. The type cell
                // defaults to "+", and the name cell is labelled as an expert or a criterion
                // according to the mode.
                dataGridView1[dataGridView1.ColumnCount - 1, 0].ValueType = typeof(decimal);
                for (int i = 0; i < x; i++)
                {

                    dataGridView1[dataGridView1.ColumnCount - 1, i + 3].ValueType = typeof(decimal);


                }
                // In entropy mode the weight cell gets the label instead of a number, as
                // build_matris does, but it is not made read-only here.
                if (ts_antropy.Checked) dataGridView1[dataGridView1.ColumnCount - 1, 0].Value = "آنتروپی";
                dataGridView1[dataGridView1.ColumnCount - 1, 1].Value = "+";
                if (cb_Noe_Masale.SelectedIndex == 1)  dataGridView1[dataGridView1.ColumnCount - 1, 2].Value = " خبره" + (dataGridView1.ColumnCount - 1) + "جدید ";
                else dataGridView1[dataGridView1.ColumnCount - 1, 2].Value = " معیار" + (dataGridView1.ColumnCount - 1) + "جدید ";
                

                // y is read back from the box that was just incremented. array_vazn and the type
                // array are reallocated and filled again on the next calculation.
                y = int.Parse(tb_meyar.Text);
                Class1.y = y;
                array_vazn = new double[y];
                array_Alamat_Meysar = new string[y];


                double[,,] temp;
                temp = new double[z , x, y];

                for (int z1 = 0; z1 < z; z1++)
                {
                    // Only the first y − 1 columns existed before, so they are copied. The new
                    // column starts at 0 for every expert.
                    for (int i = 0; i < (y - 1); i++)
                    {
                        for (int j = 0; j < x; j++)
                        {
                            temp[z1 , j, i] = array_matris_asli[z1, j, i];
                        }
                    }
                }

                // Stored values are carried over through temp into a fresh array at the new size.
                array_matris_asli = new double[z, x, y];

                for (int z2 = 0; z2 < z; z2++)
                {
                    for (int j = 0; j < y; j++)
                    {
                        for (int i = 0; i < x; i++)
                        {
                            array_matris_asli[z2 , i, j] = temp[z2 , i, j];
                        }
                    }
                }

                ts_dd_list.Enabled = false;
                btn_save_excel_complite.Enabled = false;
                btn_chart.Enabled = false;
                btn_word.Enabled = false;
                btn_print.Enabled = false;
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            remove_satr();
        }

        /// <summary>
        /// Removes the bottom alternative row once the minimum-count check passes.
        /// </summary>
        void remove_satr()
        {
            if (!create_matris)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }

            else if (!(int.Parse(tb_goz.Text) > 2))
            {
                MessageBox.Show("!تعداد گزینه کمتر از 2 نمی شود! ", "خطا");
            }
            else
            {
                // The last row is always the one removed. array_matris_asli keeps its larger size,
                // but save_matris and the averaging only read the first x rows.
                dataGridView1.Rows.RemoveAt(dataGridView1.RowCount - 1);
                tb_goz.Text = (x - 1).ToString();
                x--;
                Class1.x = x;
                ts_dd_list.Enabled = false;
                btn_save_excel_complite.Enabled = false;
                btn_chart.Enabled = false;
                btn_word.Enabled = false;
                btn_print.Enabled = false;
            }
        }
        /// <summary>
        /// Remove-criterion button: hands off to remove_soton, which guards its own preconditions.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            remove_soton();
        }
    }
}
