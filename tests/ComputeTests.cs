/*
 * Drives the main form through App to check the ranking computation on one three-by-three case,
 * with weights typed in, derived by entropy, or averaged from two experts' matrices. Each test
 * runs inside App.Run, fills the grid, clicks the compute button and reads the ranking back as
 * name = value strings. The grid is addressed as Grid[column, row]: row 0 holds weights, row 1
 * criterion types, row 2 names, and alternatives start at row 3. Worked serves every test whose
 * inputs end in the same matrix and weights.
 */
using System.Linq;
using System.Windows.Forms;
using topsis3;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        // The worked case (App.Case), v = 0.6. Each criterion's share of regret,
        // w * (best - f) / (best - worst):
        //   criterion 1 (+, 7 8 9, w .5): A1 .5   A2 .25  A3 0
        //   criterion 2 (+, 9 7 6, w .3): A1 0    A2 .2   A3 .3
        //   criterion 3 (-, 9 8 7, w .2): A1 .2   A2 .1   A3 0
        // S = sum: .7 .55 .3; R = max: .5 .25 .3
        // Q = .6 (S - .3) / .4 + .4 (R - .25) / .25: A1 1, A2 .375, A3 .08
        static readonly string[] Worked = { "گزینه3 = 0.08", "گزینه2 = 0.375", "گزینه1 = 1" };

        [Fact]
        public void Job04_Compute_ranks_by_S_R_and_Q_with_manual_weights()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                Assert.Equal(Worked, app.Ranking());
                // Computing moves the form to the tab at index 2.
                Assert.Equal(2, app.Get<TabControl>("tabControl1").SelectedIndex);
                // Class1's arrays are static, so after a run they hold the names in rank order and
                // the weights in criterion order.
                Assert.Equal(new[] { "گزینه3", "گزینه2", "گزینه1" }, Class1.natijeh_name);
                Assert.Equal(new[] { 0.5, 0.3, 0.2 }, Class1.natijeh_vazn);
            });
        }

        [Fact]
        public void Job04_Compute_with_entropy_weights_writes_them_into_the_grid()
        {
            App.Run(app =>
            {
                // Clicking ts_antropy before NewMatrix puts a label in the weight row instead of
                // numbers, so Fill passes null weights and the weights are derived.
                app.Click("ts_antropy");
                app.NewMatrix(3, 3);
                Assert.Equal("آنتروپی", app.Grid[1, 0].Value);
                app.Fill(null, "++-", App.Case);
                app.Get<TextBox>("tb_sabete_v").Text = "0.6";
                app.Click("btn_mohasebat");
                // p = f / column sum; E = -sum(p ln p) / ln 3; w = (1 - E) / sum(1 - E)
                Assert.Equal(new object[] { "0.211", "0.577", "0.211" }, new[] { 1, 2, 3 }.Select(j => app.Grid[j, 0].Value));
                // Criteria 1 and 3 (7 8 9 and 9 8 7) share one distribution, hence equal weights.
                // With those weights S = .422 .596 .577 and R = .211 .385 .577, so A1, best on
                // both, gets 0 and A2 gets .6 * 1 + .4 * (.385 - .211) / .366 = .79.
                Assert.Equal(new[] { "گزینه1 = 0", "گزینه2 = 0.79", "گزینه3 = 0.936" }, app.Ranking());
            });
        }

        [Fact]
        public void Job04_Compute_averages_the_experts_each_kept_while_switching()
        {
            App.Run(app =>
            {
                decimal[,] first = { { 6, 10, 8 }, { 8, 6, 8 }, { 10, 6, 6 } };
                decimal[,] second = { { 8, 8, 10 }, { 8, 8, 8 }, { 8, 6, 8 } };
                ComboBox experts = app.Get<ComboBox>("cb_khebreh");
                // The third argument gives two experts, and cb_khebreh chooses whose matrix the
                // grid shows.
                app.NewMatrix(3, 3, 2);
                app.Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", first);
                experts.SelectedIndex = 1;
                // The second expert starts with an empty matrix, so each expert's values are
                // stored apart and restored on switching.
                Assert.Null(app.Grid[1, 3].Value);
                app.Fill(null, "++-", second);
                experts.SelectedIndex = 0;
                // After a switch the values come back as double 10.0, not the decimals typed in.
                Assert.Equal(10.0, app.Grid[2, 3].Value);
                experts.SelectedIndex = 1;
                Assert.Equal(10.0, app.Grid[3, 3].Value);
                app.Get<TextBox>("tb_sabete_v").Text = "0.6";
                app.Click("btn_mohasebat");
                // The cell-by-cell mean of first and second is 7 9 9, 8 7 8, 9 6 7, which equals
                // App.Case, so the ranking equals Worked.
                Assert.Equal(Worked, app.Ranking());
            });
        }

        [Fact]
        public void Job04_Compute_ascending_index_gives_one_minus_Q_best_first()
        {
            App.Run(app =>
            {
                // After ts_shakhes_soudi each value is 1 - Q from Worked: A3 1 - .08 = .92, A1 1 -
                // 1 = 0, listed highest first.
                app.Click("ts_shakhes_soudi");
                app.Compute(App.Case);
                Assert.Equal(new[] { "گزینه3 = 0.92", "گزینه2 = 0.625", "گزینه1 = 0" }, app.Ranking());
            });
        }

        [Fact]
        public void Job04_Compute_refuses_an_empty_cell_an_empty_weight_and_a_type_other_than_plus_or_minus()
        {
            App.Run(app =>
            {
                // One OK for each of the three refusals below; Seen's first entry is not one of
                // them, hence Skip(1).
                app.Answer(App.Press("OK"), App.Press("OK"), App.Press("OK"));
                app.NewMatrix(3, 3);
                app.Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", App.Case);
                app.Grid[2, 4].Value = null;
                app.Click("btn_mohasebat");
                // Refusing an empty cell also moves the current cell onto it.
                Assert.Equal(app.Grid[2, 4], app.Grid.CurrentCell);
                app.Grid[2, 4].Value = 7m;
                app.Grid[3, 0].Value = "";
                app.Click("btn_mohasebat");
                app.Grid[1, 1].Value = "*";
                app.Click("btn_mohasebat");
                Assert.Equal(new[] { "خانه مشخص شده از ماتریس را تکمیل نمایید", "وزن ها را تکمیل نمایید",
                    "در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد" }, app.Seen.Skip(1));
                // None of the three refused clicks puts rows into dataGridView2.
                Assert.Equal(0, app.Get<DataGridView>("dataGridView2").RowCount);
            });
        }
    }
}
