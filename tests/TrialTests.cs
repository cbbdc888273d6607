/*
 * Checks that the trial counts saves and refuses further ones once the counter reaches five,
 * through every save path.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        // Named to run after the Job tests (ByName): it uses up the trial's saves, and nothing
        // lowers the counter.
        [Fact]
        public void Trial_allows_five_saves_and_refuses_the_sixth()
        {
            // Raising the counter to 4 leaves exactly one allowed save, however many earlier runs
            // already used.
            if ((int)App.Setting("t_int_save") < 4) App.SetSetting("t_int_save", 4);
            App.Run(app =>
            {
                app.Compute(App.Case);
                // Replies are consumed in order: the save-as path, then OK, then No for the
                // dialogs that follow the save.
                app.Answer(App.SaveAs(Path.Combine(App.Folder, "fifth.xlsx")), App.Press("OK"), App.Press("No"));
                app.Click("btn_excel");
                Assert.True(File.Exists(Path.Combine(App.Folder, "fifth.xlsx")));
                // One OK for each refused save: the Excel button, Ctrl+S, the Word button and the
                // complete Excel save.
                app.Answer(App.Press("OK"), App.Press("OK"), App.Press("OK"), App.Press("OK"));
                app.Click("btn_excel");
                app.Shortcut(Keys.Control | Keys.S);
                app.Click("btn_word");
                app.Click("btn_save_excel_complite");
                // The first four messages come from startup and the allowed save; each refusal
                // then adds the same message.
                Assert.Equal(Enumerable.Repeat("لطفا ابتدا برنامه را فعال نمایید", 4), app.Seen.Skip(4));
                Assert.Equal(5, App.Setting("t_int_save"));
            });
        }
    }
}
