/*
 * Covers the menu actions outside the grid: sending feedback through a local SMTP stub, the help
 * and calendar pages, starting the calculator, the about box and the exit confirmations. Tests
 * needing outside programs prepare them first, either a mail server process from the stubs folder
 * or a calc shell script placed first on PATH, and undo them in finally. Dialog contents are
 * checked inside the Answer callbacks, which receive each form as it is shown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Jobs
{
    public partial class Tests
    {
        /// <summary>
        /// Walks up from the test binaries' folder until one holding a stubs directory is found and
        /// returns the named file inside it.
        /// </summary>
        static string Stub(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs"))) folder = Path.GetDirectoryName(folder);
            return Path.Combine(folder, "stubs", name);
        }

        [Fact]
        public void Job15_Send_feedback_refuses_an_empty_field_then_sends_to_the_SMTP_host_set_in_the_config_file()
        {
            string mailbox = Path.Combine(App.Folder, "mailbox");
            using (Process server = Process.Start(new ProcessStartInfo(Stub("smtp-server"), mailbox) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // Reads the stub's first output line, which blocks until the stub has printed
                    // it, before the app tries to send.
                    server.StandardOutput.ReadLine();
                    string program = Path.Combine(App.Folder, "program");
                    Directory.CreateDirectory(program);
                    // The app runs from a copy of the binaries so its config file can be changed
                    // without touching the test folder's.
                    foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                        File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
                    string config = Path.Combine(program, "topsis3.exe.config");
                    // Points the configured SMTP host at the local stub by replacing the stored
                    // host value.
                    File.WriteAllText(config, File.ReadAllText(config).Replace("<value>smtp.gmail.com</value>", "<value>localhost</value>"));
                    App.RunProgram(program, app =>
                    {
                        Action<Form, string> write = (form, text) =>
                        {
                            form.Controls.Find("textBox1", false)[0].Text = "user@mail.example";
                            form.Controls.Find("textBox2", false)[0].Text = "Feedback";
                            form.Controls.Find("richTextBox1", false)[0].Text = text;
                        };
                        // The first send has an empty message and is refused with one OK; the
                        // second fills all three fields, takes the success OK and closes the form.
                        app.Answer(App.Press("ارسال پیام", form => write(form, "")), App.Press("OK"));
                        app.Answer(App.Press("ارسال پیام", form => write(form, "hello from the test")), App.Press("OK"), App.Close());
                        app.Click("ارسالنظرپیشنهادوسوالToolStripMenuItem");
                        Assert.Equal(new[] { "ارسال پیام", "متن را در کادر مربوطه وارد کنید", "پیام شما با موفقیت ارسال شد" }, app.Seen.Skip(1));
                    });
                    // Single fails unless exactly one mail reached the mailbox folder.
                    string mail = File.ReadAllText(Directory.GetFiles(mailbox).Single());
                    Assert.Contains("Feedback", mail);
                    Assert.Contains("user@mail.example", mail);
                    Assert.Contains("hello from the test", mail);
                }
                finally
                {
                    // Killing the stub in finally stops it even when an assertion fails.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void Job15_Help_opens_the_page_on_opening_from_Excel()
        {
            App.Run(app =>
            {
                // The help page's first control holds the text checked before the form is closed.
                app.Answer(App.Close(page => Assert.Contains("سطر 8: نوع هر معیار", page.Controls[0].Text)));
                app.Click("آموزشبازکردنازاکسلToolStripMenuItem");
                Assert.Equal("آموزش باز کردن از اکسل", app.Seen.Last());
            });
        }

        [Fact]
        public void Job16_Tools_start_the_calculator_and_open_the_calendar()
        {
            string bin = Path.Combine(App.Folder, "bin");
            string started = Path.Combine(App.Folder, "calc-started");
            Directory.CreateDirectory(bin);
            // The calc script appends one line per start to calc-started; the menu item and
            // btn_20_caculator each start it once, giving two lines.
            File.WriteAllText(Path.Combine(bin, "calc"), "#!/bin/sh\necho calc >> '" + started + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "calc")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending bin with a colon, the Unix separator, makes the app find this script
            // before any other calc.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                App.Run(app =>
                {
                    app.Click("ماشینحسابToolStripMenuItem");
                    app.Click("btn_20_caculator");
                    app.WaitFor(() => File.Exists(started) && File.ReadAllLines(started).Length == 2, "calc to start twice");
                    app.Answer(App.Close(calendar => Assert.IsType<MonthCalendar>(calendar.Controls[0])));
                    app.Click("تقویمToolStripMenuItem");
                    Assert.Equal("تقویم", app.Seen.Last());
                });
            }
            finally
            {
                // PATH is process-wide, so it is restored even when the run fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void Job17_About_shows_the_product_and_its_version()
        {
            App.Run(app =>
            {
                // The about form passes if any of its controls has text containing the version
                // string.
                app.Answer(App.Press("تایید", about => Assert.Contains("نسخه 1.0.0.0", about.Controls.Cast<Control>().Select(c => c.Text))));
                app.Click("دربارهToolStripMenuItem");
                Assert.Equal("درباره", app.Seen.Last());
            });
        }

        [Fact]
        public void Job19_Exit_and_closing_ask_first_and_close_on_yes_only()
        {
            App.Run(app =>
            {
                // Both btn_exit and Form.Close ask the same question, and two No answers keep the
                // form open.
                app.Answer(App.Press("No"), App.Press("No"));
                app.Click("btn_exit");
                app.Form.Close();
                Assert.True(app.Form.Visible);
                app.Answer(App.Press("Yes"));
                // Yes closes the form, checked by polling Visible.
                app.Click("btn_exit");
                app.WaitFor(() => !app.Form.Visible, "the window to close");
                Assert.Equal(new[] { "آیا مطمئن هستید", "آیا مطمئن هستید", "آیا مطمئن هستید" }, app.Seen.Skip(1));
            });
        }
    }
}
