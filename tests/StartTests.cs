/*
 * Checks startup: the first message shown is the trial notice, then the main form is visible on
 * its first tab.
 */
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        [Fact]
        public void Job01_Start_shows_the_trial_notice_then_the_main_window()
        {
            App.Run(app =>
            {
                Assert.Equal("اجرای آزمایشی", app.Seen[0]);
                Assert.True(app.Form.Visible);
                Assert.Equal(0, app.Get<TabControl>("tabControl1").SelectedIndex);
                Assert.NotEqual("vi110", App.Setting("tb"));
            });
        }
    }
}
