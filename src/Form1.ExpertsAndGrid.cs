/*
 * Handles the main form's user actions around the expert matrices. It grows the per-expert score
 * arrays when an expert is added, removes grid rows and columns and renumbers their headers,
 * copies and pastes tab-separated grid text, and manages the list of saved workbooks. The sizes
 * used as array dimensions live in the shared fields z, x and y. The handlers change these
 * together with the matching text boxes, and for x and y also with Class1. Each size change
 * switches off the list, save, chart, Word and print controls. Context-menu copy and paste are
 * sent as keystrokes, so for dataGridView1 they reach its KeyDown handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Management;
namespace topsis3
{
    public partial class Form1 : Form
    {
        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click can land on empty space with nothing selected, so the name is passed
            // on only when an item is selected.
            if (listBox1.SelectedItem != null)
                open_file_listbox(listBox1.SelectedItem.ToString());
        }
        private void button2_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedItem != null)
                {
                    DialogResult dr = MessageBox.Show(listBox1.SelectedItem.ToString() + " از لیست حذف شود", "هشدار", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {

                        // The .xlsx file is tried first; the .xls file of the same name is deleted
                        // only when no .xlsx exists, so at most one file goes per click.
                        if (File.Exists(Path.Combine("c:\\vikorexcelfile", listBox1.SelectedItem.ToString() + ".xlsx")))
                            File.Delete(Path.Combine("c:\\vikorexcelfile", listBox1.SelectedItem.ToString() + ".xlsx"));
                        else
                        {
                            if (File.Exists(Path.Combine("c:\\vikorexcelfile", listBox1.SelectedItem.ToString() + ".xls")))
                                File.Delete(Path.Combine("c:\\vikorexcelfile", listBox1.SelectedItem.ToString() + ".xls"));
                        }
                        // The list is emptied before listbox_view runs, so the refill starts from
                        // an empty list.
                        listBox1.Items.Clear();
                        listbox_view();
                    }
                }
            }
            catch (Exception ex)
            {
                // Deleting a workbook that another program holds open throws an IO error, so the
                // exception text is followed by a reminder to close the file.
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("بررسی نمایید: فایل اکسل انتخابی باید بسته باشد");
            }
        }
        private void btn_bezafeh_khebre_Click(object sender, EventArgs e)
        {
            // z is raised first, so the old arrays hold z - 1 layers and the new ones hold z. For
            // example, going from 2 to 3 copies layers 0 and 1 and leaves layer 2 all zeros.
            z++;
            tb_khebreh.Text = z.ToString();
            cb_khebreh.Items.Add("خبره" + z);
            // A rectangular array cannot be resized in place, hence the temporary copies;
            // array_matris_asli is indexed [layer, j < x, i < y].
            double[,,] array = new double[z, x, y];
            int[] array2 = new int[z];
            //انتقال مقادیر ماتریس به ماتریس موقت
            for (int s = 0; s < z - 1; s++)
            {
                array2[s] = array_setvalue_khebrehha[s];
                for (int i = 0; i < y; i++)
                    for (int j = 0; j < x; j++)
                        array[s, j, i] = array_matris_asli[s, j, i];
            }
            //ریست کردن مقادیر ماتریس اصلی
            array_matris_asli = new double[z, x, y];
            array_setvalue_khebrehha = new int[z];
            //انتقال مقادیر از ماتریس موقت به ماتریس اصلی
            for (int s = 0; s < z; s++)
            {
                // Layer z - 1 receives the zeros from the temporary array, so the new layer starts
                // blank.
                array_setvalue_khebrehha[s] = array2[s];
                for (int i = 0; i < y; i++)
                    for (int j = 0; j < x; j++)
                        array_matris_asli[s, j, i] = array[s, j, i];
            }
            MessageBox.Show("خبره" + z.ToString() + " به لیست خبرگان اضافه شد", "اعلان");
            // After any change of size the list, save, chart, Word and print controls are switched
            // off.
            ts_dd_list.Enabled = false;
            btn_save_excel_complite.Enabled = false;
            btn_chart.Enabled = false;
            btn_word.Enabled = false;
            btn_print.Enabled = false;

        }
        private void btn_menha_khebre_Click(object sender, EventArgs e)
        {
            // Removal is refused when z is 1, so at least one layer always remains.
            if (z >= 2)
            {
                DialogResult dr = MessageBox.Show("خبره" + z.ToString() + " حذف شود", "هشدار", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {

                    // If the combo box shows the last entry, which is the one being removed, the
                    // selection first moves to entry 0. The flag is set before SelectedIndex
                    // changes because that change raises the combo box's selection event.
                    if (cb_khebreh.SelectedIndex == z - 1)
                    {
                        delete_curent_expert = true;
                        cb_khebreh.SelectedIndex = 0;
                    }
                    z--;
                    tb_khebreh.Text = z.ToString();
                    // The item is removed by its text, built from the already decremented z plus
                    // one, which matches the last entry added.
                    cb_khebreh.Items.Remove("خبره" + (z + 1));



                }
            }
            else
                MessageBox.Show("تعداد خبره کمتر از 1 نمی تواند باشد", "اعلان");

            ts_dd_list.Enabled = false;
            btn_save_excel_complite.Enabled = false;
            btn_chart.Enabled = false;
            btn_word.Enabled = false;
            btn_print.Enabled = false;
        }
        private void button1_Click_2(object sender, EventArgs e)
        {
            // Application.Exit closes every open form and ends the message loop.
            Application.Exit();
        }

        /// <summary>
        /// Rewrites the clipboard text so the cells of each line come in reverse order, dropping
        /// carriage returns. Each cell's text collects in khane. At a tab it is put in front of
        /// khat, and at a line feed khane plus khat are appended to natijeh. Example: a, tab, b,
        /// tab, c, CR, LF becomes c, tab, b, tab, a, LF.
        /// </summary>
        private void clipboard_error_rtl()
        {
            string text = Clipboard.GetText();
            string khane = "";
            string khat = "";
            string natijeh = "";

            for (int i = 0; i < text.Length; i++)
            {
                if (text.Substring(i, 1) == "\t")
                {
                    khat = "\t" + khane + khat;
                    khane = "";
                }
                else if (text.Substring(i, 1) == "\n")
                {
                    natijeh = natijeh + khane + khat;
                    khane = "";
                    khat = "";
                    natijeh = natijeh + "\n";
                }
                else if (text.Substring(i, 1) == "\r")
                {
                }
                else
                {
                    khane += text.Substring(i, 1);
                }

                // When the text ends in a line feed, khane and khat are already empty here, so
                // nothing is added twice.
                if (i == text.Length - 1)// being a signal for passing last paragraph of text
                {
                    natijeh = natijeh + khane + khat;
                }

            }
            Clipboard.SetText(natijeh);

        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Control && e.KeyCode == Keys.C)
                {
                    // GetClipboardContent builds tab-separated text from the selected cells; with
                    // the RTL option on, each line's cell order is then reversed.
                    Clipboard.SetDataObject(dataGridView1.GetClipboardContent());

                    if (ts_RTL.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    // Marking the key handled keeps the grid's own Ctrl+C processing from
                    // replacing the clipboard content set here.
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {

                    String s = Clipboard.GetText();
                    // Lines are split on line feeds only. Each line fills cells rightwards from
                    // the current cell. Pasting stops at the first empty line or after the last
                    // grid row, and cells past the last column are dropped.
                    string[] lines = s.Split('\n');
                    int row = dataGridView1.CurrentCell.RowIndex;
                    int col = dataGridView1.CurrentCell.ColumnIndex;

                    foreach (string line in lines)
                    {
                        if (row < dataGridView1.RowCount && line.Length > 0)
                        {
                            string[] cells = line.Split('\t');
                            for (int i = 0; i < cells.GetLength(0); ++i)
                            {
                                if (col + i < this.dataGridView1.ColumnCount)
                                    dataGridView1[col + i, row].Value = Convert.ChangeType(cells[i], dataGridView1[col + i, row].ValueType);
                                else
                                    break;
                            }
                            row++;
                        }
                        else
                            break;
                    }
                    
                }
                else if (e.KeyCode == Keys.Delete && dataGridView1.SelectedRows.Count > 0)
                {
                    // Mono's grid removes the selected rows on Delete without raising
                    // UserDeletingRow and UserDeletedRow, so the key runs them here for each
                    // selected row, as the grid does on Windows; a refused row is unselected so
                    // that nothing removes it.
                    DataGridViewRow[] selected = new DataGridViewRow[dataGridView1.SelectedRows.Count];
                    dataGridView1.SelectedRows.CopyTo(selected, 0);
                    foreach (DataGridViewRow row in selected)
                    {
                        DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(row);
                        dataGridView1_UserDeletingRow(dataGridView1, deleting);
                        if (deleting.Cancel)
                            row.Selected = false;
                        else
                        {
                            dataGridView1.Rows.Remove(deleting.Row);
                            dataGridView1_UserDeletedRow(dataGridView1, new DataGridViewRowEventArgs(deleting.Row));
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }
        }
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {


            // A new menu is built on every right-click. Its items act on the grid's current cell,
            // not on the clicked point.
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu m = new ContextMenu();
                m.MenuItems.Add(new MenuItem("کپی", new System.EventHandler(this.setcopy)));
                m.MenuItems.Add(new MenuItem("جاگذاری", new EventHandler(this.setpaste)));
                m.MenuItems.Add(new MenuItem("حذف سطر", new System.EventHandler(this.delete_row)));
                m.MenuItems.Add(new MenuItem("حذف ستون", new EventHandler(this.delete_column)));
                m.Show(dataGridView1, new Point(e.X, e.Y));


            }
        }
        private void delete_column(Object sender, System.EventArgs e)
        {
            // Deletion is refused while tb_meyar reads 2 or less, so the count never drops below
            // 2; column 0 is never removed.
            if (create_matris == false)
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا", MessageBoxButtons.OK);
            else
                if (int.Parse(tb_meyar.Text) <= 2)
                    MessageBox.Show("!تعداد معیار کمتر از 2 نمی شود! ", "خطا", MessageBoxButtons.OK);
                else
                {
                    if (dataGridView1.CurrentCell.ColumnIndex == 0)
                        MessageBox.Show("ستون یا معیاری که قصد حذف دارید را انتخاب نمایید");
                    else
                    {
                        DialogResult di = MessageBox.Show("ستون شماره  " + dataGridView1.CurrentCell.ColumnIndex + "  حذف شود؟  ", "حذف معیار", MessageBoxButtons.YesNo);
                        if (di == DialogResult.Yes)
                        {
                            dataGridView1.Columns.RemoveAt(dataGridView1.CurrentCell.ColumnIndex);
                            tb_meyar.Text = (int.Parse(tb_meyar.Text) - 1).ToString();
                            y--;
                            Class1.y = y;
                            // Columns from index 1 onward are renumbered from 1; for example, with
                            // four columns left they read 1, 2, 3, and column 0 keeps its header.
                            for (int i = 2; i <= dataGridView1.ColumnCount; i++)
                                dataGridView1.Columns[i - 1].HeaderCell.Value = (i - 1).ToString();

                            ts_dd_list.Enabled = false;
                            btn_save_excel_complite.Enabled = false;
                            btn_chart.Enabled = false;
                            btn_word.Enabled = false;
                            btn_print.Enabled = false;
                        }
                    }
                }
        }

        private void delete_row(Object sender, System.EventArgs e)
        {

            if (create_matris == false)
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا", MessageBoxButtons.OK);
            else
                if (int.Parse(tb_goz.Text) <= 2)
                    MessageBox.Show("!تعداد گزینه کمتر از 2 نمی شود! ", "خطا", MessageBoxButtons.OK);
                else
                {
                    // Rows 0 to 2 are protected, so the prompt numbers rows from index 3 upward
                    // starting at 1.
                    if (dataGridView1.CurrentCell.RowIndex == 0)
                        MessageBox.Show("سطری یا گزینه ای که قصد حذف دارید را انتخاب نمایید");
                    else if (dataGridView1.CurrentCell.RowIndex == 1 || dataGridView1.CurrentCell.RowIndex == 2)
                        MessageBox.Show("سطر انتخابی حذف نمی شود");
                    else
                    {
                        DialogResult di = MessageBox.Show("سطر شماره  " + (dataGridView1.CurrentCell.RowIndex - 2) + "  حذف شود؟  ", "حذف سطر", MessageBoxButtons.YesNo);
                        if (di == DialogResult.Yes)
                        {
                            dataGridView1.Rows.RemoveAt(dataGridView1.CurrentCell.RowIndex);
                            // tb_goz is set from x before x is decremented, so both end at the
                            // same value.
                            tb_goz.Text = (x - 1).ToString();
                            x--;
                            Class1.x = x;
                            // Rows[i - 1] gets the header i - 3; for example, i = 4 gives row
                            // index 3 the header 1, matching the numbering in the prompt.
                            for (int i = 4; i <= dataGridView1.RowCount; i++)
                                dataGridView1.Rows[i - 1].HeaderCell.Value = (i - 3).ToString();
                            ts_dd_list.Enabled = false;
                            btn_save_excel_complite.Enabled = false;
                            btn_chart.Enabled = false;
                            btn_word.Enabled = false;
                            btn_print.Enabled = false;
                        }
                    }
                }

        }

        private void setcopy(Object sender, System.EventArgs e)
        {
            // SendKeys sends Ctrl+C to the focused control; for dataGridView1 this runs the
            // KeyDown handler above, so the RTL rewrite and the paste conversion both apply.
            SendKeys.Send("^c");
        }
        private void setpaste(Object sender, System.EventArgs e)
        {
            SendKeys.Send("^v");
        }
        private void dataGridView2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu m = new ContextMenu();
                m.MenuItems.Add(new MenuItem("Copy", new System.EventHandler(this.setcopy)));
                m.Show(dataGridView2, new Point(e.X, e.Y));

            }
        }
        private void dataGridView1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Every added column gets the same fill weight, so in fill mode the columns share the
            // width evenly.
            e.Column.FillWeight = 10;
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address opens it in the system's default handler.
            Process.Start("http://www.maker-site.example");
        }

        private void toolStripButton2_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            new_excel();
        }

        private void ts_btn_save_word_Click(object sender, EventArgs e)
        {
            // The click prints through print_direct.
            print_direct();
        }

        private void ts_save_marhale_excell_Click(object sender, EventArgs e)
        {
            save_excel_marahel();
        }
    }
}
