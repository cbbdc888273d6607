/*
 * Handles the main form's menu, toolbar and grid events: exports, chart windows, the problem type,
 * decimal places, weighting, text direction and index options, row and column removal, keyboard
 * shortcuts and help items. Removal by number opens the inputbox dialog after setting
 * Class1.Row_or_culmn, then reads a 1-based number from Class1.number_row_culmn_delete, where 0
 * stops the removal, and resets it to 0 at the end. Each removal lowers x or y together with
 * Class1 and the matching text box, renumbers headers and switches off the list, save, chart, Word
 * and print controls. Help items open modal forms or start external processes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using topsis3.Help;




namespace topsis3
{
    public partial class Form1 : Form
    {
        private void btn_word_Click(object sender, EventArgs e)
        {
            new_word();

        }

        private void btn_chart_Click_1(object sender, EventArgs e)
        {
            // A new chart window is created on each click and shown modeless with Show, so several
            // can be open at once while this form stays usable.
            chart p = new chart();
            p.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The five step items differ only in the index they pass, 0 to 4 in menu order.
            marahele_excel_func(0);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            marahele_excel_func(1);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            marahele_excel_func(2);
        }

        private void راهحلبهینهمثبتومنفیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            marahele_excel_func(3);
        }

        private void اندازهفاصلهمثبتومنفیToolStripMenuItem_Click(object sender, EventArgs e)
        {
            marahele_excel_func(4);
        }

        private void cb_Noe_Masale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 hides the expert count box, relabels the count label and sets z to 1. Index
            // 0 restores the box and label but leaves z as it is. Any other index changes nothing.
            if (cb_Noe_Masale.SelectedIndex == 1)
            {
                tb_khebreh.Visible = false;
                lb_khebreh.Visible = false;
                lb_meyar.Text = "تعداد خبرگان:";
                z = 1;
            }
            if (cb_Noe_Masale.SelectedIndex == 0)
            {
                tb_khebreh.Visible = true;
                lb_khebreh.Visible = true;
                lb_meyar.Text = "تعداد معیارها:";

            }
        }

        private void cb_ashari2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Int32.Parse throws a FormatException if the selected item's text is not a whole
            // number. Otherwise ragham_ashar takes the parsed value.
            ragham_ashar = Int32.Parse(cb_ashari2.SelectedItem.ToString());
        }



        private void ts_dasti_Click(object sender, EventArgs e)
        {
            ts_antropy.Checked = false;
            ts_dasti.Checked = true;
            ts_dropdown_vazndehi.Image = ts_dasti.Image;
            ts_dropdown_vazndehi.Text = ts_dasti.Text;

            // With j running from 2 to ColumnCount, the loop touches row 0 of columns 1 to
            // ColumnCount - 1 and skips column 0. Manual mode unlocks and clears those cells for
            // typing. Before a matrix is built, only the menu state changes.
            if (create_matris)
            {
                for (int j = 2; j <= dataGridView1.ColumnCount; j++)
                {
                    dataGridView1[j - 1, 0].ReadOnly = false;
                    dataGridView1[j - 1, 0].Value = "";
                }
            }
        }

        private void ts_antropy_Click(object sender, EventArgs e)
        {
            ts_antropy.Checked = true;
            ts_dasti.Checked = false;
            ts_dropdown_vazndehi.Image = ts_antropy.Image;
            ts_dropdown_vazndehi.Text = ts_antropy.Text;

            if (create_matris)
            {
                if (ts_antropy.Checked == true)
                {
                    // Entropy mode locks the same row 0 cells and fills each with a fixed label,
                    // so nothing can be typed there.
                    for (int j = 2; j <= dataGridView1.ColumnCount; j++)
                    {
                        dataGridView1[j - 1, 0].ReadOnly = true;
                        dataGridView1[j - 1, 0].Value = "آنتروپی";
                    }
                }
            }
        }

        private void ts_LTR_Click(object sender, EventArgs e)
        {
            // Both grids switch direction together. ts_RTL.Checked is also what the grid's Ctrl+C
            // handler reads when deciding whether to reverse the copied cell order.
            ts_LTR.Checked = true;
            ts_RTL.Checked = false;
            ts_dropdown_RTL_LTR.Image = ts_LTR.Image;
            ts_dropdown_RTL_LTR.Text = ts_LTR.Text;
            dataGridView1.RightToLeft = RightToLeft.No;
            dataGridView2.RightToLeft = RightToLeft.No;

        }

        private void ts_RTL_Click(object sender, EventArgs e)
        {
            ts_LTR.Checked = false;
            ts_RTL.Checked = true;
            ts_dropdown_RTL_LTR.Image = ts_RTL.Image;
            ts_dropdown_RTL_LTR.Text = ts_RTL.Text;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView2.RightToLeft = RightToLeft.Yes;

        }

        private void btn_delete_row_selected_Click(object sender, EventArgs e)
        {
            remove_row_selected();
        }

        /// <summary>
        /// The guards are the same as in delete_row: a built matrix and more than 2 alternatives in
        /// tb_goz, so the count never drops below 2.
        /// </summary>
        void remove_row_selected()
        {
            if (!create_matris)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
                return;
            }

            if (Int32.Parse(tb_goz.Text) <= 2)
            {
                MessageBox.Show("!تعداد گزینه کمتر از 2 نمی شود! ", "خطا");
                return;
            }
            Class1.Row_or_culmn = true;//چون حذف و اضافه بر روی سطر انجام می شود
            // ShowDialog blocks until the inputbox closes, so the shared number is read only after
            // the dialog is done.
            inputbox i = new inputbox();
            i.ShowDialog();

            //از اونجاییکه فرمهای دیگر هم از همین متغیر استفاده می کنند بنابراین در صورت برگرداندن صفر از ادامه برنامه عبور نمی کند
            if (Class1.number_row_culmn_delete == 0)
                return;
            //اولین ستون و سطر اطلاعاتی نیستند بنابراین 
            dataGridView1.Rows.RemoveAt(Class1.number_row_culmn_delete + 2);

            // A dialog value of 1 removed row index 3, the first alternative row with header 1.
            // The alternative count then drops by one in tb_goz, x and Class1.x.
            tb_goz.Text = (x - 1).ToString();
            x--;
            Class1.x = x;


            // Headers restart at 1 from row index 3: k = 4 labels Rows[3] as 1 and k = 5 labels
            // Rows[4] as 2.
            for (int k = 4; k <= dataGridView1.RowCount; k++)
            {
                //ابتدا شمارش گزینه از سه شروع می شد بعد از حذف دوباره شمارش از سه شروع می شود
                //برای درست شمردن از شماره یک شروع می کنیم
                dataGridView1.Rows[k - 1].HeaderCell.Value = (k - 3).ToString();
            }

            ts_dd_list.Enabled = false;
            btn_save_excel_complite.Enabled = false;
            btn_chart.Enabled = false;
            btn_word.Enabled = false;
            btn_print.Enabled = false;

            Class1.number_row_culmn_delete = 0;//باید صفر شود
        }

        private void btn_delete_culmn_selected_Click(object sender, EventArgs e)
        {
            remove_culmn_selected();
        }

        void remove_culmn_selected()
        {
            if (!create_matris)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
                return;
            }

            if (Int32.Parse(tb_meyar.Text) <= 2)
            {
                MessageBox.Show("!تعداد معیار کمتر از 2 نمی شود! ", "خطا");
                return;
            }
            Class1.Row_or_culmn = false;//چون حذف و اضافه بر روی ستون انجام می شود
            inputbox i = new inputbox();
            i.ShowDialog();
            //از اونجاییکه فرمهای دیگر هم از همین متغیر استفاده می کنند بنابراین در صورت برگرداندن صفر از ادامه برنامه عبور نمی کند
            if (Class1.number_row_culmn_delete == 0)
                return;
            //اولین ستون و سطر اطلاعاتی نیستند بنابراین 
            dataGridView1.Columns.RemoveAt(Class1.number_row_culmn_delete);

            // A dialog value of 1 removed column index 1, whose header was 1, because column 0
            // keeps its place. The criterion count then drops by one in tb_meyar, y and Class1.y.
            tb_meyar.Text = (Int32.Parse(tb_meyar.Text) - 1).ToString();
            y--;
            Class1.y = y;

            // Column indexes 1 onward are relabelled from 1; column 0 keeps its header.
            for (int k = 2; k <= dataGridView1.ColumnCount; k++)
            {
                dataGridView1.Columns[k - 1].HeaderCell.Value = (k - 1).ToString();
            }

            ts_dd_list.Enabled = false;
            btn_save_excel_complite.Enabled = false;
            btn_chart.Enabled = false;
            btn_word.Enabled = false;
            btn_print.Enabled = false;

            Class1.number_row_culmn_delete = 0;//باید صفر شود

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // SendKeys delivers the keystroke to whichever control has focus. When that control is
            // dataGridView1, its KeyDown handler does the copy, including the RTL reversal.
            SendKeys.Send(("^c"));
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            SendKeys.Send(("^v"));
        }

        /// <summary>
        /// Called for each row about to be deleted, including directly from the Delete-key handler.
        /// Setting e.Cancel keeps the row. The counts are lowered here, before the row is actually
        /// removed.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (!create_matris)
            {
                e.Cancel = true;
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
                return;
            }

            // tb_goz is re-read on each call, so a multi-row delete stops in time. For example,
            // with x = 4 and three rows selected, the first two pass and leave x at 2, and the
            // third is refused.
            if (Int32.Parse(tb_goz.Text) <= 2)
            {
                e.Cancel = true;
                MessageBox.Show("!تعداد گزینه کمتر از 2 نمی شود! ", "خطا");
                return;
            }

            // The condition is true for row indexes 0, 1 and 2 only, so those three rows are never
            // deleted; index 3 and above pass.
            if (!(e.Row.Index != 0 && e.Row.Index != 1) || e.Row.Index == 2)
            {
                MessageBox.Show("سطر انتخابی حذف نمی شود");
                e.Cancel = true;
            }
            else
            {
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

        private void dataGridView1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Runs after the row is gone, so RowCount already reflects the removal when the
            // headers are renumbered from 1.
            for (int i = 4; i <= dataGridView1.RowCount; i++)
            {
                //ابتدا شمارش گزینه از سه شروع می شد بعد از حذف دوباره شمارش از سه شروع می شود
                //برای درست شمردن از شماره یک شروع می کنیم
                dataGridView1.Rows[i - 1].HeaderCell.Value = (i - 3).ToString();
            }
        }

        private void دربارهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 i = new AboutBox1();
            i.ShowDialog();
        }

        private void ماشینحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a bare program name lets the system resolve it through its search
            // path.
            System.Diagnostics.Process.Start("calc");
        }

        private void تقویمToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 i = new Form4();
            i.ShowDialog();

        }

        private void سوالاتمتداولToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help page in the system's default browser.
            System.Diagnostics.Process.Start("http://mcdm-tool.example");
        }

        private void آموزشتاپسیسToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //آموزش تپسیس
            System.Diagnostics.Process.Start("http://mcdm-tool.example");
        }

        private void تاپسیسچیستToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 i = new Form3();
            i.ShowDialog();

        }

        private void آموزشبازکردنازاکسلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            open_excel i = new open_excel();
            i.ShowDialog();
        }

        private void گزارشخطاToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("هر گونه خطایی را به ایمیل زیر اطلاع دهید \n ایمیل : support@mcdm-tool.example", "گزارش خطا");
            System.Diagnostics.Process.Start("http://mcdm-tool.example/%D8%AA%D9%85%D8%A7%D8%B3-%D8%A8%D8%A7-%D9%85%D8%A7/");
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example");
        }

        private void btn_20_excel_open_Click(object sender, EventArgs e)
        {
            new_open_excel();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees keys before the focused control does, so Ctrl+O and Ctrl+S work
            // from anywhere on the form, and returning true stops the key there. Wrapping keyData
            // in KeyEventArgs splits it into the Control flag and KeyCode, so Ctrl+Shift+O also
            // matches. All other keys, Ctrl+C and Ctrl+V included, go on to the base handler and
            // reach the grid.
            KeyEventArgs e = new KeyEventArgs(keyData);
            if (e.Control && e.KeyCode == Keys.O)
            {
                new_open_excel();
                return true;
            }

            if (e.Control && e.KeyCode == Keys.S)
            {
                new_excel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            //ماشین حساب
            System.Diagnostics.Process.Start("calc");
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            Form4 i = new Form4();
            i.ShowDialog();
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Each of these toolbar buttons opens the page for one method in the default browser.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/topsis");
        }

        private void ts_btn_ahp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/vikor");
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/electre");

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/fuzzy-ahp");
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/ahp");

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/fuzzy-saw");
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/numrical-taxonomy");
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/gra");
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/entropy-shannon");
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mcdm-tool.example/fuzzy-topsis");
        }

        private void ارسالنظرپیشنهادوسوالToolStripMenuItem_Click(object sender, EventArgs e)
        {
            send_mail i = new send_mail();
            i.ShowDialog();
        }

        private void bgw_open_excel_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void bgw_open_excel_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void bgw_open_excel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The two index options act as a pair: choosing one unchecks the other and copies its
            // image and text onto the drop-down button, as the weighting and direction options do.
            ts_shakhes_soudi.Checked = false;
            ts_shakhes_nozoli.Checked = true;
            ts_dropdown_shakhes_viko.Image = ts_shakhes_nozoli.Image;
            ts_dropdown_shakhes_viko.Text = ts_shakhes_nozoli.Text;
        }

        private void ts_shakhes_soudi_Click(object sender, EventArgs e)
        {
            ts_shakhes_soudi.Checked = true;
            ts_shakhes_nozoli.Checked = false;
            ts_dropdown_shakhes_viko.Image = ts_shakhes_soudi.Image;
            ts_dropdown_shakhes_viko.Text = ts_shakhes_soudi.Text;
        }

        private void tb_shakhes_v_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only digits and control characters such as Backspace get through, and setting
            // Handled drops every other key. char.IsDigit accepts any Unicode decimal digit, so
            // Persian digits pass as well.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only when disposing is true, and
            // base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
