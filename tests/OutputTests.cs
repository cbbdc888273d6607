/*
 * Checks each output of a computed result: the Excel workbook and its all-steps form, the per-step
 * windows, the Word report, the chart, the refusals of print and open, and the list of past saves.
 * Each test first runs app.Compute on App.Case, then reads the produced file with ClosedXML or the
 * OpenXml SDK and compares rows joined by spaces. The expected numbers follow the worked case in
 * ComputeTests: S .7 .55 .3, R .5 .25 .3, Q 1 .375 .08. Saves also place a copy in a past folder
 * whose entries are listed in listBox1.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        static string Past(string name)
        {
            // The Windows-style name is combined under App.Folder; on Unix, Path.Combine does not
            // treat c: as a root, so the backslash stays inside one directory name.
            return Path.Combine(App.Folder, "c:\\vikorexcelfile", name);
        }

        /// <summary>The first four cells of a sheet's row, as Excel shows them.</summary>
        static string Row(IXLWorksheet sheet, int row)
        {
            // Empty cells format as empty strings, so a row with fewer than four values ends in a
            // space.
            return string.Join(" ", Enumerable.Range(1, 4).Select(c => sheet.Cell(row, c).GetFormattedString()));
        }

        [Fact]
        public void Job05_Save_to_Excel_writes_counts_names_results_weights_types_and_matrix_and_lists_it()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                string path = Path.Combine(App.Folder, "result.xlsx");
                // The t_int_save setting counts saves and must rise by exactly one.
                int saves = (int)App.Setting("t_int_save");
                // Answers the save dialog with path, the success message with OK, and the question
                // that follows with Yes.
                app.Answer(App.SaveAs(path), App.Press("OK"), App.Press("Yes"));
                app.Click("btn_excel");
                Assert.Equal(saves + 1, App.Setting("t_int_save"));
                using (XLWorkbook book = new XLWorkbook(path))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    System.Func<int, string> row = r => Row(sheet, r);
                    // Row 2 holds the values 3, 3 and 1 followed by a blank cell.
                    Assert.Equal("3 3 1 ", row(2));
                    // Names and results are in rank order, while the matrix below is in input
                    // order, with alternative 3 in row 12.
                    Assert.Equal("نام گزینه3 گزینه2 گزینه1", row(4));
                    Assert.Equal("نتیجه 0.08 0.375 1", row(5));
                    Assert.Equal("وزن ها 0.5 0.3 0.2", row(7));
                    Assert.Equal("نوع معیار + + -", row(8));
                    Assert.Equal(" معیار1 معیار2 معیار3", row(9));
                    Assert.Equal("گزینه1 7 9 9", row(10));
                    Assert.Equal("گزینه3 9 6 7", row(12));
                    // Matrix values are written as numbers, not as text.
                    Assert.Equal(XLDataType.Number, sheet.Cell(10, 2).DataType);
                }
                Assert.True(File.Exists(Past("result.xlsx")));
                // The listed name is the file name without its extension.
                Assert.Contains("result", app.Get<ListBox>("listBox1").Items.Cast<string>());
            });
        }

        [Fact]
        public void Job06_Save_all_steps_to_Excel_writes_mean_normal_weighted_ideal_S_and_R()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                string path = Path.Combine(App.Folder, "steps.xlsx");
                app.Answer(App.SaveAs(path), App.Press("OK"));
                app.Click("btn_save_excel_complite");
                using (XLWorkbook book = new XLWorkbook(path))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    System.Func<int, string> row = r => Row(sheet, r);
                    Assert.Equal("ماتریس میانگین معیار1 معیار2 معیار3", row(9));
                    Assert.Equal("گزینه1 7 9 9", row(10));
                    // normal: f / sqrt(sum of f^2), column 1: 7 / sqrt(194) = .503; weighted: normal * w
                    Assert.Equal("ماتریس نرمال معیار1 معیار2 معیار3", row(14));
                    // Sums of squares are 49 + 64 + 81 = 194 and 81 + 49 + 36 = 166, so 7 / 13.93
                    // = .503, 9 / 12.88 = .699 and 9 / 13.93 = .646.
                    Assert.Equal("گزینه1 0.503 0.699 0.646", row(15));
                    Assert.Equal("ماتریس وزین معیار1 معیار2 معیار3", row(19));
                    // Weighted: .503 * .5 = .251, .699 * .3 = .21, .646 * .2 = .129.
                    Assert.Equal("گزینه1 0.251 0.21 0.129", row(20));
                    Assert.Equal("راه حل بهینه معیار1 معیار2 معیار3", row(24));
                    // The positive row takes the column maximum for + criteria (9 / 13.93 * .5 =
                    // .323) and the minimum for the - criterion (7 / 13.93 * .2 = .101); the
                    // negative row takes the opposite, as in 6 / 12.88 * .3 = .14.
                    Assert.Equal("مثبت 0.323 0.21 0.101", row(25));
                    Assert.Equal("منفی 0.251 0.14 0.129", row(26));
                    Assert.Equal("اندازه فاصله مثبت منفی ", row(28));
                    // S and R come from the linear regret shares, not the normal matrix: .7 and .5
                    // for alternative 1.
                    Assert.Equal("گزینه1 0.7 0.5 ", row(29));
                    Assert.Equal("گزینه3 0.3 0.3 ", row(31));
                }
            });
        }

        [Fact]
        public void Job07_Show_each_step_opens_a_workbook_with_its_table()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                string[] items = { "toolStripMenuItem2", "toolStripMenuItem3", "toolStripMenuItem4", "راهحلبهینهمثبتومنفیToolStripMenuItem", "اندازهفاصلهمثبتومنفیToolStripMenuItem" };
                string[] shown = items.Select(item =>
                {
                    app.Click(item);
                    // Each click opens a form titled Excel; Last picks the newest, and the first
                    // two rows of its only grid are read.
                    DataGridView sheet = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Excel").Controls.OfType<DataGridView>().Single();
                    return string.Join(" | ", sheet.Rows.Cast<DataGridViewRow>().Take(2).Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                }).ToArray();
                // The fifth window labels its S and R columns differently from the saved workbook
                // and has no blank fourth cell.
                Assert.Equal(new[]
                {
                    "ماتریس میانگین معیار1 معیار2 معیار3 | گزینه1 7 9 9",
                    "ماتریس نرمال معیار1 معیار2 معیار3 | گزینه1 0.503 0.699 0.646",
                    "ماتریس وزین معیار1 معیار2 معیار3 | گزینه1 0.251 0.21 0.129",
                    "راه حل بهینه معیار1 معیار2 معیار3 | مثبت 0.323 0.21 0.101",
                    "سودمندی و تاسف سودمندی(S) تاسف(R) | گزینه1 0.7 0.5",
                }, shown);
            });
        }

        [Fact]
        public void Job08_Save_to_Word_writes_the_six_steps_headings_and_tables()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                string path = Path.Combine(App.Folder, "report.docx");
                app.Answer(App.SaveAs(path), App.Press("OK"));
                app.Click("btn_word");
                using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
                {
                    Body body = doc.MainDocumentPart.Document.Body;
                    // Headings are paragraphs styled Heading1; null-conditional access skips
                    // paragraphs without properties.
                    string[] headings = body.Elements<Paragraph>().Where(p => p.ParagraphProperties?.ParagraphStyleId?.Val == "Heading1").Select(p => p.InnerText).ToArray();
                    Assert.Equal(6, headings.Length);
                    Assert.Equal("گام اول: ایجاد ماتریس تصمیم گیری", headings[0]);
                    Assert.Equal("گام ششم: محاسبه شاخص ویکور (Q) رتبه بندی گزینه ها", headings[5]);
                    Table[] tables = body.Elements<Table>().ToArray();
                    // One table follows each of the six headings.
                    Assert.Equal(6, tables.Length);
                    System.Func<Table, int, string> row = (t, r) => string.Join(" ", t.Elements<TableRow>().ElementAt(r).Elements<TableCell>().Select(c => c.InnerText));
                    Assert.Equal("گزینه1 7 9 9", row(tables[0], 1));
                    // Row 5 of the first table holds the weights below the matrix rows.
                    Assert.Equal("وزن معیار 0.5 0.3 0.2", row(tables[0], 5));
                    Assert.Equal("گزینه1 0.7 0.5", row(tables[4], 1));
                    // The last table lists Q in the ranking's order.
                    Assert.Equal("گزینه3 0.08", row(tables[5], 1));
                }
            });
        }

        [Fact]
        public void Job09_Chart_draws_each_result_and_each_weight()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                app.Click("btn_chart");
                Form chart = Application.OpenForms.Cast<Form>().Single(f => f.Name == "chart");
                System.Windows.Forms.DataVisualization.Charting.Chart drawn = chart.Controls.OfType<System.Windows.Forms.DataVisualization.Charting.Chart>().Single();
                // Series 0 plots the results in rank order and series 1 the weight of each
                // criterion.
                Assert.Equal(new[] { "گزینه3 0.08", "گزینه2 0.375", "گزینه1 1" }, drawn.Series[0].Points.Select(p => p.AxisLabel + " " + p.YValues[0]));
                Assert.Equal(new[] { "معیار1 0.5", "معیار2 0.3", "معیار3 0.2" }, drawn.Series[1].Points.Select(p => p.AxisLabel + " " + p.YValues[0]));
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(drawn.Width, drawn.Height))
                {
                    drawn.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, drawn.Width, drawn.Height));
                    // Fifty pixels across a line at a quarter of the height must show more than
                    // two colours, so more than a blank background was drawn.
                    Assert.True(Enumerable.Range(0, 50).Select(i => picture.GetPixel(drawn.Width * i / 50, drawn.Height / 4)).Distinct().Count() > 2);
                }
            });
        }

        [Fact]
        public void Job10_and_11_Print_and_open_from_Excel_refuse_in_trial()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                // Four OK answers for the four refusals, which all share one message.
                app.Answer(App.Press("OK"), App.Press("OK"), App.Press("OK"), App.Press("OK"));
                app.Click("btn_print");
                app.Click("btn_open_excel");
                app.Click("btn_20_excel_open");
                // Ctrl+O reaches the same refusal as the buttons.
                app.Shortcut(Keys.Control | Keys.O);
                Assert.Equal(Enumerable.Repeat("لطفا ابتدا برنامه را فعال نمایید", 4), app.Seen.Skip(1));
            });
        }

        [Fact]
        public void Job12_Past_projects_lists_saved_workbooks_refuses_opening_in_trial_and_deletes()
        {
            App.Run(app =>
            {
                app.Compute(App.Case);
                app.Answer(App.SaveAs(Path.Combine(App.Folder, "past.xlsx")), App.Press("OK"), App.Press("Yes"));
                // Ctrl+S saves the same way as btn_excel and takes the same three answers.
                app.Shortcut(Keys.Control | Keys.S);
                ListBox list = app.Get<ListBox>("listBox1");
                list.SelectedItem = "past";
                app.Answer(App.Press("OK"));
                // Opening a listed save is refused with the same message as the other open
                // commands.
                app.Click("btn_open_listbox");
                Assert.Equal("لطفا ابتدا برنامه را فعال نمایید", app.Seen.Last());
                app.Answer(App.Press("Yes"));
                app.Click("btn_delete_listbox");
                // Deleting after Yes removes both the file in the past folder and its list entry.
                Assert.False(File.Exists(Past("past.xlsx")));
                Assert.DoesNotContain("past", list.Items.Cast<string>());
            });
        }
    }
}
