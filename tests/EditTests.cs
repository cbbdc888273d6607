/*
 * Exercises the grid's editing commands: adding and removing the last alternative or criterion,
 * deleting a numbered or current one, adding and removing experts, and copying and pasting cells.
 * Dialogs are answered ahead of time with app.Answer, in the order they will appear, and each
 * shown dialog is recorded in app.Seen for the final checks. Counts include the three fixed top
 * rows and the label column, so three alternatives and three criteria give a 6 by 4 grid.
 * Protected key and mouse handlers are reached by reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        /// <summary>
        /// Header texts of the criterion columns, skipping label column 0, used to check
        /// renumbering after a delete.
        /// </summary>
        static object[] Headers(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Skip(1).Select(c => c.HeaderCell.Value).ToArray();
        }

        [Fact]
        public void Job03_Edit_adds_and_removes_the_last_alternative_and_criterion_keeping_values()
        {
            App.Run(app =>
            {
                app.Answer(App.Press("OK"));
                app.NewMatrix(3, 3);
                app.Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", App.Case);
                app.Click("btn_gozBezafeh");
                app.Click("btn_meyarBezafeh");
                // Alternative 1's row keeps 7 9 9 and gets null under the added fourth criterion.
                Assert.Equal(new object[] { 7m, 9m, 9m, null }, new[] { 1, 2, 3, 4 }.Select(j => app.Grid[j, 3].Value));
                Assert.Equal("گزینه4جدید", app.Grid[0, 6].Value);
                Assert.Equal(" معیار4جدید ", app.Grid[4, 2].Value);
                Assert.Equal("4", app.Get<TextBox>("tb_goz").Text);
                app.Click("btn_gozBezafeh");
                // A fifth alternative is refused: 7 rows is 3 fixed rows plus 4 alternatives, and
                // the queued OK closes the limit message.
                Assert.Equal(7, app.Grid.RowCount);
                app.Click("btn_gozMenha");
                app.Click("btn_meyarMEnHa");
                Assert.Equal(6, app.Grid.RowCount);
                Assert.Equal(4, app.Grid.ColumnCount);
                // After removing the last of each, alternative 3 in row 5 still has 7 under
                // criterion 3.
                Assert.Equal(7m, app.Grid[3, 5].Value);
                Assert.Equal(new[] { "اجرای آزمایشی", "لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد" }, app.Seen);
            });
        }

        [Fact]
        public void Job03_Edit_deletes_a_chosen_criterion_and_renumbers_and_refuses_a_number_out_of_range()
        {
            App.Run(app =>
            {
                app.NewMatrix(3, 3);
                app.Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", App.Case);
                // Answers are consumed in order: 4 is out of range, its message takes OK, then the
                // prompt appears again and is cancelled, leaving the columns unchanged.
                app.Answer(App.Type("4", "تایید"), App.Press("OK"), App.Press("انصراف"));
                app.Click("btn_delete_culmn_selected");
                Assert.Equal(4, app.Grid.ColumnCount);
                app.Answer(App.Type("2", "تایید"));
                app.Click("btn_delete_culmn_selected");
                // Headers are renumbered to 1 and 2 while the name row keeps the old names, so
                // criterion 3's name now sits in column 2.
                Assert.Equal(new object[] { "1", "2" }, Headers(app.Grid));
                Assert.Equal(new object[] { "معیار1", "معیار3" }, new[] { 1, 2 }.Select(j => app.Grid[j, 2].Value));
                Assert.Equal("2", app.Get<TextBox>("tb_meyar").Text);
                Assert.Contains("عددی بین 1 و 3 وارد نمایید", app.Seen);
                app.Answer(App.Type("1", "تایید"));
                app.Click("btn_delete_row_selected");
                // Deleting alternative 1 shifts the others up to rows 3 and 4 and renumbers row
                // 3's header to 1.
                Assert.Equal(new object[] { "گزینه2", "گزینه3" }, new[] { 3, 4 }.Select(i => app.Grid[0, i].Value));
                Assert.Equal("1", app.Grid.Rows[3].HeaderCell.Value);
            });
        }

        /// <summary>Focuses a cell of the current row, selects the rows (that row if none is given) and
        /// presses Delete, as the grid receives the key (Mono's SendKeys turns {DEL} into a full stop).</summary>
        static void Delete(App app, int current, params int[] rows)
        {
            app.Grid.CurrentCell = app.Grid[0, current];
            foreach (int row in rows.DefaultIfEmpty(current))
                app.Grid.Rows[row].Selected = true;
            // The MethodInfo comes from Control, but Invoke dispatches virtually, so
            // DataGridView's own OnKeyDown override runs.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(app.Grid, new object[] { new KeyEventArgs(Keys.Delete) });
        }

        [Fact]
        public void Job03_Edit_deletes_the_current_alternative_by_right_click_menu_and_Delete_key_which_guards_rows()
        {
            App.Run(app =>
            {
                app.NewMatrix(4, 3);
                // Row 4 is the second alternative; the right-click menu acts on the current cell's
                // row.
                app.Grid.CurrentCell = app.Grid[1, 4];
                app.Answer(App.Menu("حذف سطر"), App.Press("Yes"));
                // A right click at 20,20 through the protected OnMouseClick; the queued answers
                // pick the menu item and confirm with Yes.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0) });
                // Polled until 6 rows, three fixed rows plus the three alternatives left.
                app.WaitFor(() => app.Grid.RowCount == 6, "the row to go");
                Assert.Equal(new object[] { "گزینه1", "گزینه3", "گزینه4" }, new[] { 3, 4, 5 }.Select(i => app.Grid[0, i].Value));
                app.Answer(App.Press("OK"), App.Press("OK"), App.Press("OK"));
                // Row 1 is the type row, so the key is refused and the count stays 6.
                Delete(app, 1);
                Assert.Equal(6, app.Grid.RowCount);
                // The selection includes weight row 0; none of rows 4, 5 or 0 goes, as the final
                // count of 5 after one later deletion shows.
                Delete(app, 4, 5, 0);
                Assert.Equal("وزن ها", app.Grid[0, 0].Value);
                // Row 3 is removed, leaving two alternatives, and its dialog is the third message
                // in Seen.
                Delete(app, 3);
                Assert.Equal(new[] { "سطر انتخابی حذف نمی شود", "سطر انتخابی حذف نمی شود", "!تعداد گزینه کمتر از 2 نمی شود! " }, app.Seen.Skip(2));
                Assert.Equal(5, app.Grid.RowCount);
                Assert.Equal("2", app.Get<TextBox>("tb_goz").Text);
                // The remaining alternatives are renumbered, the second, at row 4, showing 2.
                Assert.Equal("2", app.Grid.Rows[4].HeaderCell.Value);
            });
        }

        [Fact]
        public void Job03_Edit_adds_and_removes_experts()
        {
            App.Run(app =>
            {
                ComboBox experts = app.Get<ComboBox>("cb_khebreh");
                app.NewMatrix(3, 3);
                app.Answer(App.Press("OK"));
                // Adding an expert appends the next numbered name to cb_khebreh and shows a
                // message that takes the OK.
                app.Click("btn_bezafeh_khebre");
                Assert.Equal(new object[] { "خبره1", "خبره2" }, experts.Items.Cast<object>());
                app.Answer(App.Press("Yes"));
                // Removing asks first; Yes removes the last expert and tb_khebreh drops back to 1.
                app.Click("btn_menha_khebre");
                Assert.Equal(new object[] { "خبره1" }, experts.Items.Cast<object>());
                Assert.Equal("1", app.Get<TextBox>("tb_khebreh").Text);
                Assert.Equal(new[] { "خبره2 به لیست خبرگان اضافه شد", "خبره2 حذف شود" }, app.Seen.Skip(1));
            });
        }

        [Fact]
        public void Job03_Edit_copies_lines_reversed_in_RTL_and_pastes_tab_separated_text()
        {
            App.Run(app =>
            {
                app.NewMatrix(3, 3);
                app.Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", App.Case);
                app.Grid.ClearSelection();
                // Row 5 is alternative 3, whose cells read 9 6 7 by column index.
                for (int j = 1; j <= 3; j++) app.Grid[j, 5].Selected = true;
                app.Keys("^c");
                // Ctrl+C puts the cells on the clipboard in reverse column order, 7 6 9; TrimEnd
                // drops the line end.
                Assert.Equal("7\t6\t9", Clipboard.GetText().TrimEnd('\n'));
                app.Click("ts_LTR");
                // After ts_LTR, toolStripButton7 copies in column order, 9 6 7.
                app.Click("toolStripButton7");
                app.WaitFor(() => Clipboard.GetText().StartsWith("9\t6\t7"), "the copy button");
                Clipboard.SetText("1\t2\t3\r\n4\t5\t6");
                app.Grid.CurrentCell = app.Grid[1, 3];
                app.Keys("^v");
                // The two pasted lines fill rows 3 and 4 from the current cell across columns 1 to
                // 3; values are parsed from their text because pasted cells may hold strings.
                Assert.Equal(new[] { 1m, 2m, 3m, 4m, 5m, 6m }, new[] { 3, 4 }.SelectMany(i => new[] { 1, 2, 3 }.Select(j => decimal.Parse(app.Grid[j, i].Value.ToString()))));
                Clipboard.SetText("8");
                app.Grid.CurrentCell = app.Grid[2, 5];
                app.Click("toolStripButton6");
                // toolStripButton6 pastes into the current cell, which then holds the string 8.
                app.WaitFor(() => "8".Equals(app.Grid[2, 5].Value), "the paste button");
            });
        }
    }
}
