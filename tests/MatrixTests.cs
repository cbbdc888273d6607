/*
 * Checks creating a new decision grid from the typed counts: its layout, the refusals of bad
 * counts, and replacing a grid that already exists. A refused count leaves no columns, and
 * replacing a grid asks Yes first.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        [Fact]
        public void Job02_New_matrix_has_the_weight_type_and_name_rows_then_the_alternatives()
        {
            App.Run(app =>
            {
                app.NewMatrix(3, 3);
                Assert.Equal(6, app.Grid.RowCount);
                Assert.Equal(4, app.Grid.ColumnCount);
                Assert.Equal(new object[] { "وزن ها", "نوع معیار", "ماتریس تصمیم", "گزینه1", "گزینه2", "گزینه3" },
                    app.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                // Criterion names sit in row 2 and types default to + in row 1.
                Assert.Equal("معیار3", app.Grid[3, 2].Value);
                Assert.Equal("+", app.Grid[3, 1].Value);
                // A new grid moves the form to tab index 1 and enables the compute button.
                Assert.Equal(1, app.Get<TabControl>("tabControl1").SelectedIndex);
                Assert.True(app.Get<Button>("btn_mohasebat").Enabled);
            });
        }

        [Fact]
        public void Job02_New_matrix_refuses_an_empty_count_a_count_under_2_and_over_4_in_trial()
        {
            App.Run(app =>
            {
                app.Answer(App.Press("OK"), App.Press("OK"), App.Press("OK"));
                // An empty count is refused before NewMatrix; then 1 and 5 are refused in turn,
                // each closed by one OK.
                app.Get<TextBox>("tb_goz").Text = "";
                app.Click("btn_createMatris");
                app.NewMatrix(1, 3);
                app.NewMatrix(5, 3);
                Assert.Equal(new[] { "تعداد گزینه ها را وارد نمایید", "تعداد گزینه از 2 کمتر نمی تواند باشد",
                    "لطفا ابتدا برنامه را فعال نمایید. در اجرای آزمایشی حداکثر تعداد گزینه و معیار قابل استفاده 4 می باشد" }, app.Seen.Skip(1));
                Assert.Equal(0, app.Grid.ColumnCount);
            });
        }

        [Fact]
        public void Job02_New_matrix_over_an_old_one_keeps_the_typed_counts_and_problem_type_and_the_trial_limit()
        {
            App.Run(app =>
            {
                app.NewMatrix(3, 3);
                app.Answer(App.Press("Yes"), App.Press("OK"));
                // Yes confirms replacing the grid, then 5 is refused; the old grid is already
                // gone, so no columns remain.
                app.NewMatrix(5, 3);
                Assert.Equal(0, app.Grid.ColumnCount);
                app.Get<ComboBox>("cb_Noe_Masale").SelectedIndex = 1;
                app.NewMatrix(3, 3);
                app.Answer(App.Press("Yes"));
                app.NewMatrix(4, 2);
                // With cb_Noe_Masale at index 1, a 4 by 2 grid has 7 rows and 3 columns, and the
                // name row shows that problem type's labels instead of criterion names.
                Assert.Equal(7, app.Grid.RowCount);
                Assert.Equal(3, app.Grid.ColumnCount);
                Assert.Equal("خبره2", app.Grid[2, 2].Value);
                // The text boxes keep the counts last typed.
                Assert.Equal("4", app.Get<TextBox>("tb_goz").Text);
                Assert.Equal("2", app.Get<TextBox>("tb_meyar").Text);
            });
        }
    }
}
