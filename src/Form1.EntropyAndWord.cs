/*
 * Part of the main form: it asks before closing, filters keys typed as numbers, swaps the grid
 * between experts' matrices as the expert combo changes, weights the criteria by the entropy
 * method and exports each calculation step to a Word document. vazndehi_antropy,
 * cb_khebreh_SelectedIndexChanged and new_word share one layout of dataGridView1: row 0 holds the
 * weights, row 2 the criterion names, column 0 from row 3 down the alternative names, and the
 * cells from row 3 and column 1 on hold the matrix values. new_word reads arrays such as
 * array_miangin, arr_normal and arr_zarb as they stand. It shows an error instead unless
 * create_matris and run_tester are both true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes falls into the empty branch and the close goes ahead. No sets e.Cancel, so the
            // form stays open.
            DialogResult result = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
            }
            else if (result == DialogResult.No)
                e.Cancel = true;
        }

        /// <summary>
        /// The body is empty, so changing this selection does nothing here.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Turns array_miangin (x alternatives by y criteria) into entropy weights. It scales each
        /// column into shares p that sum to 1, takes the entropy h = −(1/ln x)·Σ p ln p, uses 1 − h
        /// as the column's divergence, and divides each divergence by the sum of all of them. The
        /// rounded results go into array_vazn and into row 0 of dataGridView1, where they replace
        /// any weights already there.
        /// </summary>
        public void vazndehi_antropy()
        {
            // arr is a new array filled by copying, so the zero replacement and scaling below
            // leave array_miangin unchanged.
            double[,] arr;
            arr = new double[x, y];
            double[] arr2;
            double k, th2, sumarr;
            for (int j = 0; j < y; j++)
            {
                int i = 0;
                while (i < x)
                {
                    arr[i, j] = array_miangin[i, j];
                    i++;
                }
            }
            for (int j = 0; j < y; j++)
            {
                double th = 0;
                for (int i = 0; i < x; i++)
                {
                    // A zero share would make p·ln p evaluate 0·ln 0, which is NaN. The value
                    // 1e-13 keeps the term finite and close to zero. The replacement happens
                    // before the value is added to th, so it also counts in the column sum.
                    if (arr[i, j] == 0) arr[i, j] = 1e-13;
                    th += (arr[i, j]);

                }
                int k1 = 0;
                while (k1 < x)
                {
                    // After this each column sums to 1. For example, a column holding 1 and 3 (th
                    // = 4) becomes 0.25 and 0.75.
                    arr[k1, j] = arr[k1, j] / th;
                    k1++;
                }
            }
            arr2 = new double[y];
            k = 0;
            th2 = 0;
            sumarr = 0;
            for (int j = 0; j < y; j++)
            {
                double th = 0;
                // k = 1/ln x scales the entropy so that a column of equal shares comes out at
                // exactly 1. It depends only on x, so every column gets the same k.
                k = (1 / Math.Log(x));
                double hk;
                for (int i = 0; i < x; i++)
                {
                    th2 = arr[i, j];
                    // The absolute value is taken before the logarithm because Math.Log of a
                    // negative number returns NaN.
                    if (th2 < 0) th2 *= -1;
                    th += th2 * Math.Log(th2);
                }
                // hk is the column's entropy and arr2[j] = 1 − hk is its divergence. Worked
                // example with x = 2 and shares 0.25 and 0.75: Σ p ln p ≈ −0.3466 − 0.2158 =
                // −0.5623, k = 1/0.6931, so hk ≈ 0.8113 and the divergence ≈ 0.1887. A column with
                // equal shares gets hk = 1 and divergence 0.
                hk = 0 - k * th;
                arr2[j] = 1 - hk;
                sumarr += arr2[j];
            }
            for (int j = 0; j < y; j++)
            {
                // Dividing by sumarr makes the weights add up to 1 before rounding to ragham_ashar
                // places. With the two example columns (divergences 0.1887 and 0) the weights are
                // 1 and 0. After rounding, the stored weights can sum to slightly more or less
                // than 1.
                arr2[j] = Math.Round((arr2[j] / sumarr), ragham_ashar);
                array_vazn[j] = arr2[j];
                // Column j + 1 is used because column 0 of the grid holds the alternative names.
                // The cell is left editable so the user can still overwrite the computed weight.
                dataGridView1[(j + 1), 0].Value = array_vazn[j].ToString();
                dataGridView1[(j + 1), 0].ReadOnly = false;
            }
        }
        /// <summary>
        /// Writes the calculation steps to a hidden Word document, one heading and table per step:
        /// the matrix with criterion types and weights, the normalised matrix, the weighted matrix,
        /// the positive and negative ideal rows, the S and R values, and the final index read from
        /// dataGridView2. It then asks where to save the file. Word is always closed in the finally
        /// block, whether the user saves, cancels or an exception occurs.
        /// </summary>
        private void new_word()
        {
            // The checks run in a fixed order: matrix built, then calculation run, then the export
            // gate. Only the first check that fails shows its message.
            if (!create_matris)
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            else if (!run_tester)
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            else if (Properties.Settings.Default.tb != "vi110" && Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if (Properties.Settings.Default.tb == "vi110" || Properties.Settings.Default.t_int_save <= 4)
            {
                // The counter is incremented and saved before Word starts, so an export that later
                // fails or is cancelled still counts.
                Properties.Settings.Default.t_int_save += 1;
                Properties.Settings.Default.Save();
                // Both start as null so the finally block can tell whether Word and the document
                // were ever created.
                Microsoft.Office.Interop.Word.Application WordApp = null;
                Microsoft.Office.Interop.Word.Document doc = null;
                // Missing.Value is passed for each optional COM argument so that Word uses its
                // default for it.
                object missing = System.Reflection.Missing.Value;
                try
                {
                    WordApp = new Microsoft.Office.Interop.Word.Application();
                    WordApp.Visible = false;
                    // The button is disabled while the export runs, so a second click cannot start
                    // another export. Both the success path and the catch block turn it back on.
                    progressBar1.Visible = true;
                    btn_word.Enabled = false;
                    btn_word.Text = "...در حال اجرا...";
                    // ایجاد سند جدید
                    doc = WordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                    ////ایجاد پاراگراف سند 
                    Microsoft.Office.Interop.Word.Paragraph Par = doc.Content.Paragraphs.Add(ref missing);
                    Microsoft.Office.Interop.Word.Paragraph Par1;
                    Microsoft.Office.Interop.Word.Paragraph Par2;
                    Microsoft.Office.Interop.Word.Paragraph Par3;
                    Microsoft.Office.Interop.Word.Paragraph Par4;
                    Microsoft.Office.Interop.Word.Paragraph Par5;
                    Microsoft.Office.Interop.Word.Paragraph Par6;
                    // Word's COM API takes the style by ref, so it is held in an object variable
                    // and reused for every step heading.
                    object style = "Heading 1";
                    Par.Range.set_Style(ref style);
                    // When z is above 1, the first heading refers to the experts' averaged
                    // opinions; otherwise it refers to building the decision matrix. The table
                    // below prints array_miangin in either case.
                    if (z > 1) Par.Range.Text = "گام اول: میانگین نظر خبرگان ";
                    else Par.Range.Text = "گام اول: ایجاد ماتریس تصمیم گیری";

                    Par.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
                    Par.Range.InsertParagraphAfter();
                    // The placeholder paragraph gives Tables.Add a range to build the table on.
                    Microsoft.Office.Interop.Word.Paragraph tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // write data to cell of word file
                    Microsoft.Office.Interop.Word.Table tbl = doc.Tables.Add(tblParagraph.Range, x + 3, y + 1, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "ماتریس";
                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;
                    for (int f = 0; f < y; f++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(1, f + 2);
                        // Criterion headers come from row 2 of the grid. If that cell has a null
                        // Value, ToString throws and the catch block reports the error.
                        cell.Range.Text = dataGridView1[(f + 1), 2].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        for (int h = 0; h < x; h++)
                        {
                            Microsoft.Office.Interop.Word.Cell cell1 = tbl.Cell(h + 2, f + 2);
                            // Values are rounded to ragham_ashar places only in the text written
                            // to Word; array_miangin itself is not changed.
                            cell1.Range.Text = Math.Round(array_miangin[h, f], ragham_ashar).ToString();
                        }

                        // The two label cells in the first column are rewritten on every pass over
                        // f, with the same text each time.
                        Microsoft.Office.Interop.Word.Cell cell2 = tbl.Cell(x + 2, 1);
                        cell2.Range.Text = "نوع معیار";
                        cell2.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell2.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell2.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cell21 = tbl.Cell(x + 3, 1);
                        cell21.Range.Text = "وزن معیار";
                        cell21.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell21.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell21.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        Microsoft.Office.Interop.Word.Cell cell12 = tbl.Cell(x + 2, f + 2);

                        // A criterion marked "-" is printed as negative; any other mark, including
                        // an empty one, is printed as positive. The paragraph after the table
                        // calls these cost and benefit criteria.
                        if (array_Alamat_Meysar[f] == "-")
                        {
                            cell12.Range.Text = "منفی";
                        }
                        else
                        {
                            cell12.Range.Text = "مثبت";
                        }
                        cell12.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell12.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell12.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        Microsoft.Office.Interop.Word.Cell cell13 = tbl.Cell(x + 3, f + 2);

                        // Unlike the matrix cells, the weight is written without Math.Round, so a
                        // typed weight appears exactly as it is stored.
                        cell13.Range.Text = array_vazn[f].ToString();
                        cell13.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray10;
                        cell13.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell13.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // Integer division gives the progress per criterion. With y = 3 the bar
                        // shows 33, 66, then 100. Each table starts its own sweep, and the bar is
                        // reset after the last table.
                        progressBar1.Value = ((f + 1) * 100) / y;
                    }
                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 1);
                        // Alternative names come from column 0 of the grid, starting at row 3,
                        // which matches the row offset used for the matrix values.
                        cell.Range.Text = dataGridView1[0, i + 3].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }

                    Par1 = doc.Content.Paragraphs.Add(ref missing);
                    Par1.Range.Text = "در این ماتریس شاخصی که دارا ی مطلوبیت مثبت است،شاخص سود و شاخصی که دارای مطلوبیت منفی ست ،شاخصه هزینه می باشد.";
                    // Collapsing the range to its end and inserting a paragraph break there places
                    // a paragraph after the table, so the next step's heading does not end up
                    // inside the table.
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    tblParagraph.Range.InsertParagraphAfter();
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    Par2 = doc.Content.Paragraphs.Add(ref missing);
                    Par2.Range.set_Style(ref style);
                    Par2.Range.Text = "گام دوم : نرمالسازی یا بی مقیاس کردن ماتریس";
                    Par2.Range.InsertParagraphAfter();
                    // write data to cell of word file
                    tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // The normalised table has only the header row and one row per alternative;
                    // the type and weight rows appear only in the first table.
                    tbl = doc.Tables.Add(tblParagraph.Range, x + 1, y + 1, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "ماتریس بی مقیاس";
                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;
                    for (int f = 0; f < y; f++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(1, f + 2);
                        cell.Range.Text = dataGridView1[(f + 1), 2].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        for (int h = 0; h < x; h++)
                        {
                            Microsoft.Office.Interop.Word.Cell cell1 = tbl.Cell(h + 2, f + 2);
                            // Cells show arr_normal rounded to ragham_ashar places.
                            cell1.Range.Text = Math.Round(arr_normal[h, f], ragham_ashar).ToString();
                            cell1.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                        progressBar1.Value = ((f + 1) * 100) / y;
                    }
                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 1);
                        cell.Range.Text = dataGridView1[0, i + 3].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    Par3 = doc.Content.Paragraphs.Add(ref missing);
                    Par3.Range.Text = "در این گام مقیاسهای موجود در ماتریس تصمیم را بدون مقیاس می کنیم. به این ترتیب که هر کدام از مقادیر بر اندازه بردار مربوط  به همان شاخص تقسیم می شود.";
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    tblParagraph.Range.InsertParagraphAfter();
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    Par4 = doc.Content.Paragraphs.Add(ref missing);
                    Par4.Range.set_Style(ref style);
                    Par4.Range.Text = "گام سوم : وزن دهی به ماتریس نرمال شده";
                    Par4.Range.InsertParagraphAfter();
                    // write data to cell of word file
                    tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // Same layout as the previous table, filled from arr_zarb.
                    tbl = doc.Tables.Add(tblParagraph.Range, x + 1, y + 1, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "ماتریس وزین";
                    tbl.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;
                    for (int f = 0; f < y; f++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(1, f + 2);
                        cell.Range.Text = dataGridView1[(f + 1), 2].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        for (int h = 0; h < x; h++)
                        {
                            Microsoft.Office.Interop.Word.Cell cell1 = tbl.Cell(h + 2, f + 2);
                            cell1.Range.Text = Math.Round(arr_zarb[h, f], ragham_ashar).ToString();
                            cell1.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        }
                        progressBar1.Value = ((f + 1) * 100) / y;
                    }
                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 1);
                        cell.Range.Text = dataGridView1[0, i + 3].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    Par5 = doc.Content.Paragraphs.Add(ref missing);
                    Par5.Range.Text = "ماتریس تصمیم در واقع پارامتری است و لازم است کمی شود، به این منظور تصمیم گیرنده برای هر شاخص وزنی را معین می کند مجموعه وزنها در ماتریس نرمالایز شده ضرب می شود";
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    tblParagraph.Range.InsertParagraphAfter();
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    Par6 = doc.Content.Paragraphs.Add(ref missing);
                    Par6.Range.set_Style(ref style);
                    Par6.Range.Text = "گام چهارم : تعيين راه حل بهینه مثبت و منفی";
                    Par6.Range.InsertParagraphAfter();
                    // write data to cell of word file
                    tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // Three rows: the criterion headers, then the row labelled "+" and the row
                    // labelled "-".
                    tbl = doc.Tables.Add(tblParagraph.Range, 3, y + 1, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "راه حل بهینه";
                    tbl.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    tbl.Cell(2, 1).Range.Text = "+";
                    tbl.Cell(2, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    tbl.Cell(2, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    tbl.Cell(3, 1).Range.Text = "-";
                    tbl.Cell(3, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    tbl.Cell(3, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    for (int f = 0; f < y; f++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(1, f + 2);
                        cell.Range.Text = dataGridView1[(f + 1), 2].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        progressBar1.Value = ((f + 1) * 100) / y;
                    }
                    for (int f = 0; f < y; f++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(2, f + 2);
                        // arr_behineh_mosbat fills the "+" row and arr_behineh_manfi the "-" row,
                        // one value per criterion column.
                        cell.Range.Text = Math.Round(arr_behineh_mosbat[f], ragham_ashar).ToString();
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cell1 = tbl.Cell(3, f + 2);
                        cell1.Range.Text = Math.Round(arr_behineh_manfi[f], ragham_ashar).ToString();
                        cell1.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    Par1 = doc.Content.Paragraphs.Add(ref missing);
                    Par1.Range.Text = "دو گزینه مجازی ایجاد شده در واقع بدترین و بهترین راه حل هستند.";
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    tblParagraph.Range.InsertParagraphAfter();
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Par = doc.Content.Paragraphs.Add(ref missing);
                    Par.Range.set_Style(ref style);
                    Par.Range.Text = "گام پنجم : تعيين مقدار سودمندی و تاسف";
                    Par.Range.InsertParagraphAfter();

                    // write data to cell of word file
                    tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // One row per alternative plus a header; column 2 shows arr_fasele_mosbat
                    // under the S header and column 3 shows arr_fasele_manfi under the R header.
                    tbl = doc.Tables.Add(tblParagraph.Range, x + 1, 3, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "سودمندی و تاسف";
                    tbl.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    tbl.Cell(1, 2).Range.Text = "سودمندی(S)";
                    tbl.Cell(1, 2).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    tbl.Cell(1, 2).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    tbl.Cell(1, 3).Range.Text = "تاسف(R)";
                    tbl.Cell(1, 3).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    tbl.Cell(1, 3).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 1);
                        cell.Range.Text = dataGridView1[0, i + 3].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        // Here progress is counted over alternatives, so with x = 4 the bar shows
                        // 25, 50, 75, 100.
                        progressBar1.Value = ((i + 1) * 100) / x;
                    }
                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 2);
                        cell.Range.Text = Math.Round(arr_fasele_mosbat[i], ragham_ashar).ToString();
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                        Microsoft.Office.Interop.Word.Cell cell1 = tbl.Cell(i + 2, 3);
                        cell1.Range.Text = Math.Round(arr_fasele_manfi[i], ragham_ashar).ToString();
                        cell1.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);
                    tblParagraph.Range.InsertParagraphAfter();
                    tblParagraph.Range.Collapse(Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd);

                    Par = doc.Content.Paragraphs.Add(ref missing);
                    Par.Range.set_Style(ref style);
                    Par.Range.Text = "گام ششم: محاسبه شاخص ویکور (Q) رتبه بندی گزینه ها";
                    Par.Range.InsertParagraphAfter();

                    // write data to cell of word file
                    tblParagraph = doc.Paragraphs.Add(ref missing);
                    tblParagraph.Range.Text = "...";
                    // This table is read entirely from dataGridView2: column 0 gives the labels
                    // and column 1 the index. Its rows follow dataGridView2's order, not the
                    // alternative order of the earlier tables.
                    tbl = doc.Tables.Add(tblParagraph.Range, x + 1, 2, ref missing, ref missing);
                    tbl.Borders.Enable = 1;
                    tbl.Cell(1, 1).Range.Text = "نتیجه";
                    tbl.Cell(1, 1).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    tbl.Cell(1, 1).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorBrightGreen;

                    tbl.Cell(1, 2).Range.Text = "شاخص ویکور";
                    tbl.Cell(1, 2).Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                    tbl.Cell(1, 2).Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;

                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 1);
                        cell.Range.Text = dataGridView2[0, i].Value.ToString();
                        cell.Range.Font.Bold = 1;
                        cell.Range.Font.Name = "verdana";
                        cell.Range.Font.Size = 10;
                        cell.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray25;
                        cell.VerticalAlignment = Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        progressBar1.Value = ((i + 1) * 100) / x;
                    }
                    for (int i = 0; i < x; i++)
                    {
                        Microsoft.Office.Interop.Word.Cell cell = tbl.Cell(i + 2, 2);
                        cell.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        cell.Range.Text = dataGridView2[1, i].Value.ToString();
                    }
                    // The file name defaults to the text in tb_onvan_masale, and the dialog opens
                    // in the user's Documents folder.
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    dlg.Filter = "Your extension here (*.DOCX)|*.docx|All Files (*.*)|*.*";
                    dlg.FileName = tb_onvan_masale.Text;
                    dlg.FilterIndex = 1;
                    // After a successful save, doc and WordApp are set to null so the finally
                    // block does not close them a second time. If the dialog is cancelled, both
                    // stay set and the finally block discards the document.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        object FileName = dlg.FileName;
                        doc.SaveAs(ref FileName, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                        doc.Close(ref missing, ref missing, ref missing);
                        doc = null;
                        WordApp.Quit(ref missing, ref missing, ref missing);
                        WordApp = null;
                        MessageBox.Show("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید");
                    }
                    
                    // This runs after either a save or a cancel, bringing the form back to its
                    // idle state.
                    progressBar1.Visible = false;
                    btn_word.Enabled = true;
                    btn_word.Text = "ذخیره در ورد";
              }
                catch (Exception e)
                {
                    // Any exception from Word or from reading the grids ends up here. The raw
                    // message is shown first, followed by a fixed note about Office needing to be
                    // fully activated.
                    MessageBox.Show(e.Message);
                    btn_word.Enabled = true;
                    btn_word.Text = "ذخیره در ورد";
                    progressBar1.Visible = false;
                    MessageBox.Show("نرم افزار آفیس برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                }
                finally
                {
                    // Passing false as SaveChanges closes the unsaved document without a prompt.
                    // Quitting the hidden Word instance stops it from staying open after an error
                    // or a cancelled save.
                    object dont_save = false;
                    if (doc != null) doc.Close(ref dont_save, ref missing, ref missing);
                    if (WordApp != null) WordApp.Quit(ref dont_save, ref missing, ref missing);
                }
            }
        }

        /// <summary>
        /// The body is empty, so only the panel's default painting happens.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The body is empty, so selecting an item does nothing here.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tb_goz_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the text box; setting Handled
            // drops any other character typed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
          {
            e.Handled = true;
          }
        }

        /// <summary>
        /// The grid raises this event when an edited value cannot be stored in the cell. The
        /// message is shown and the editor text is replaced with "1".
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("داده ورودی نا معتبر است، در ستون ها مشخص شده فقط عدد قرار می گیرد");
            dataGridView1.EditingControl.Text = "1";
        }

        /// <summary>
        /// Keeps one matrix per expert as the combo selection moves. comboindex_befor holds the
        /// previously selected index, and 99999999 means no earlier selection. delete_curent_expert
        /// skips the save step once and is then reset; stop_combo_run skips the loading step once.
        /// array_setvalue_khebrehha records which experts have been selected before.
        /// </summary>
        private void cb_khebreh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboindex_befor != 99999999)
            {
                // save_matris receives the previous index while the grid still shows that expert's
                // values, before the loops below overwrite the cells.
                if (!delete_curent_expert)
                    save_matris(comboindex_befor);
                else
                    delete_curent_expert = false;
                if (!stop_combo_run)
                {
                    // An expert selected for the first time (flag 0) gets blank value cells.
                    // Columns from 1 and rows from 3 are cleared, so the names in column 0 and the
                    // header rows 0 to 2 are kept.
                    if (array_setvalue_khebrehha[cb_khebreh.SelectedIndex] == 0)
                    {
                        for (int i1 = 1; i1 < dataGridView1.ColumnCount; i1++)
                        {
                            for (int j1 = 3; j1 < dataGridView1.RowCount; j1++)
                            {

                                dataGridView1[i1, j1].Value = null;
                            }
                        }
                    }
                    else
                    {
                        for (int i1 = 1; i1 < dataGridView1.ColumnCount; i1++)
                        {
                            for (int j1 = 3; j1 < dataGridView1.RowCount; j1++)
                            {
                                // Grid row j1 maps to matrix row j1 − 3 and grid column i1 to
                                // matrix column i1 − 1, the reverse of the grid layout offsets.
                                dataGridView1[i1, j1].Value = array_matris_asli[cb_khebreh.SelectedIndex, (j1 - 3), (i1 - 1)];
                            }
                        }
                    }
                }
            }
            // This runs even when comboindex_befor was still unset, so the current index is always
            // marked as selected and remembered. stop_combo_run is cleared so the next change
            // loads normally.
            stop_combo_run = false;
            array_setvalue_khebrehha[cb_khebreh.SelectedIndex] = 1;
            comboindex_befor = cb_khebreh.SelectedIndex;
        }
    }
}
