/*
 * Drives the main form through App.Run to check the new-project button, weighting choice, result
 * rounding and grid direction. Each test queues its dialog replies with Answer before the click or
 * computation that raises the dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        [Fact]
        public void Job13_New_project_asks_then_clears_everything_back_to_the_first_tab()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                // Declining the prompt must leave the computed grid untouched, so its four columns
                // are still there.
                app.Answer(App.Press("No"));
                app.Click("btn_new");
                Assert.Equal(4, app.Grid.ColumnCount);
                app.Answer(App.Press("Yes"));
                app.Click("btn_new");
                // Confirming resets the form: first tab selected, both grids emptied, the three
                // text boxes back to 2, 3 and 1 in that order, and both buttons disabled.
                Assert.Equal(0, app.Get<TabControl>("tabControl1").SelectedIndex);
                Assert.Equal(0, app.Grid.ColumnCount);
                Assert.Equal(0, app.Get<DataGridView>("dataGridView2").RowCount);
                Assert.Equal(new[] { "2", "3", "1" }, new[] { "tb_goz", "tb_meyar", "tb_khebreh" }.Select(t => app.Get<TextBox>(t).Text));
                Assert.False(app.Get<Button>("btn_mohasebat").Enabled);
                Assert.False(app.Get<ToolStripButton>("btn_chart").Enabled);
            });
        }

        [Fact]
        public void Job14_Settings_switch_weighting_round_the_results_and_turn_both_grids()
        {
            App.Run(app =>
            {
                app.NewMatrix(3, 3);
                // Entropy weighting fills column 2 of row 0 with a fixed label and locks it;
                // manual weighting clears and unlocks that cell and renames the dropdown.
                app.Click("ts_antropy");
                Assert.True(app.Grid[2, 0].ReadOnly);
                Assert.Equal("آنتروپی", app.Grid[2, 0].Value);
                app.Click("ts_dasti");
                Assert.False(app.Grid[2, 0].ReadOnly);
                Assert.Equal("", app.Grid[2, 0].Value);
                Assert.Equal("وزن دهی دستی", app.Get<ToolStripDropDownButton>("ts_dropdown_vazndehi").Text);

                // Index 1 of the rounding combo makes the computed scores show at most one decimal
                // place, as the ranking below shows.
                app.Get<ToolStripComboBox>("cb_ashari2").SelectedIndex = 1;
                app.Answer(App.Press("Yes"));
                app.Compute(App.Case);
                Assert.Equal(new[] { "گزینه3 = 0.1", "گزینه2 = 0.4", "گزینه1 = 1" }, app.Ranking());

                // Left-to-right must flip both grids; only the second grid is checked after
                // switching back.
                app.Click("ts_LTR");
                Assert.Equal(RightToLeft.No, app.Grid.RightToLeft);
                Assert.Equal(RightToLeft.No, app.Get<DataGridView>("dataGridView2").RightToLeft);
                app.Click("ts_RTL");
                Assert.Equal(RightToLeft.Yes, app.Get<DataGridView>("dataGridView2").RightToLeft);
            });
        }
    }
}
