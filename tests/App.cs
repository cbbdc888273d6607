using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using topsis3;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("Jobs.ByName", "tests")]

namespace Jobs
{
    /// <summary>Runs the tests by name, so that the trial tests that use up the saves come last.</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// Starts Form1 the way Program.Main does (Application.Run on an STA thread), runs a test's
    /// steps once the main window shows, and answers the program's modal dialogs with a timer
    /// that finds the open form. Every modal dialog met is noted in Seen (a message box by its
    /// text, any other form by its title).
    /// </summary>
    public class App
    {
        public static readonly string Folder;
        public Form1 Form;
        public readonly List<string> Seen = new List<string>();
        readonly Queue<Func<App, bool>> answers = new Queue<Func<App, bool>>();
        readonly HashSet<Form> met = new HashSet<Form>();
        Exception failure;
        bool busy;

        static App()
        {
            // A new user's fresh working folder: c:\vikorexcelfile is made in it.
            Folder = Path.Combine(Path.GetTempPath(), "vikor-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public static void Run(Action<App> steps)
        {
            Run(steps, app => Application.Run(app.Form = new Form1()));
        }

        /// <summary>
        /// Runs the steps on the program as a user starts it: Program.Main of the topsis3.exe in this
        /// folder, in a new domain whose entry it is, so that it reads the topsis3.exe.config beside
        /// it. The steps must capture nothing, as they are handed to that domain.
        /// </summary>
        public static void RunProgram(string folder, Action<App> steps)
        {
            AppDomain domain = AppDomain.CreateDomain("topsis3", null, new AppDomainSetup { ApplicationBase = folder });
            domain.SetData("steps", steps);
            domain.DoCallBack(RunMain);
            Directory.SetCurrentDirectory(Folder);
            string failure = (string)domain.GetData("failure");
            if (failure != null) throw new XunitException(failure);
        }

        static void RunMain()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            try { Run((Action<App>)domain.GetData("steps"), app => domain.ExecuteAssembly(Path.Combine(domain.BaseDirectory, "topsis3.exe"))); }
            catch (Exception ex) { domain.SetData("failure", ex.ToString()); }
        }

        static void Run(Action<App> steps, Action<App> main)
        {
            App app = new App();
            Thread thread = new Thread(() => app.Start(steps, main));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("the program did not finish; dialogs met: " + string.Join(" | ", app.Seen));
            if (app.failure != null)
                ExceptionDispatchInfo.Capture(app.failure).Throw();
        }

        void Start(Action<App> steps, Action<App> main)
        {
            System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
            answerer.Tick += (s, e) => AnswerNext();
            answerer.Start();
            Answer(Press("ادامه"));
            System.Windows.Forms.Timer starter = new System.Windows.Forms.Timer { Interval = 100 };
            starter.Tick += (s, e) =>
            {
                Form = Form ?? Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (Form == null || !Form.Visible) return;
                starter.Stop();
                try { steps(this); }
                catch (Exception ex) { failure = failure ?? ex; }
                answers.Clear();
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                    other.Close();
                if (!Form.IsDisposed && Form.Visible)
                {
                    Answer(Press("Yes"));
                    Form.Close();
                }
            };
            starter.Start();
            try { main(this); }
            catch (Exception ex) { failure = failure ?? ex; }
            answerer.Stop();
        }

        void AnswerNext()
        {
            if (busy) return;
            Form top = Dialog();
            if (top != null && met.Add(top))
            {
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(text != null ? (string)text.GetValue(top) : top.Text);
            }
            if (answers.Count > 0)
            {
                try
                {
                    if (answers.Peek()(this)) answers.Dequeue();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    answers.Clear();
                }
            }
            else if (top != null)
            {
                failure = failure ?? new XunitException("unexpected dialog: " + Seen.Last());
                Later(top.Close);
            }
        }

        /// <summary>Queues answers for the dialogs to come, in order.</summary>
        public void Answer(params Func<App, bool>[] next)
        {
            foreach (Func<App, bool> answer in next) answers.Enqueue(answer);
        }

        /// <summary>The open modal form on top.</summary>
        Form Dialog()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.IsDisposed);
        }

        /// <summary>Acts after the timer's tick, so that a dialog that the act opens is answered too.</summary>
        void Later(Action act)
        {
            busy = true;
            (Form ?? Dialog()).BeginInvoke(new Action(() =>
            {
                busy = false;
                act();
            }));
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Clicks the button with this text (without its &amp;) in the open dialog.</summary>
        public static Func<App, bool> Press(string button, Action<Form> before = null)
        {
            return app =>
            {
                Form dialog = app.Dialog();
                Button found = dialog == null ? null : All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (found == null) return false;
                if (before != null) before(dialog);
                app.Later(found.PerformClick);
                return true;
            };
        }

        /// <summary>Closes the open dialog, after the check if one is given.</summary>
        public static Func<App, bool> Close(Action<Form> check = null)
        {
            return app =>
            {
                Form dialog = app.Dialog();
                if (dialog == null) return false;
                if (check != null) check(dialog);
                app.Later(dialog.Close);
                return true;
            };
        }

        /// <summary>Types the text into the open dialog's text box, then clicks the button.</summary>
        public static Func<App, bool> Type(string text, string button)
        {
            return Press(button, dialog => All(dialog).OfType<TextBoxBase>().First().Text = text);
        }

        /// <summary>Answers a save dialog with this path.</summary>
        public static Func<App, bool> SaveAs(string path)
        {
            return Press("Save", dialog => All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        }

        /// <summary>Chooses the item with this text in the open context menu.</summary>
        public static Func<App, bool> Menu(string item)
        {
            return app =>
            {
                object tracker = typeof(Control).GetProperty("ActiveTracker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);
                if (tracker == null) return false;
                Menu menu = (Menu)tracker.GetType().GetField("TopMenu").GetValue(tracker);
                tracker.GetType().GetMethod("Deactivate", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(tracker, null);
                app.Later(menu.MenuItems.Cast<MenuItem>().First(m => m.Text == item).PerformClick);
                return true;
            };
        }

        /// <summary>A field of Form1, by its name.</summary>
        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public DataGridView Grid { get { return Get<DataGridView>("dataGridView1"); } }

        /// <summary>Clicks a control of Form1 as a user would, showing its tab first.</summary>
        public void Click(string name)
        {
            object control = Get<object>(name);
            ToolStripItem item = control as ToolStripItem;
            if (item != null)
            {
                item.PerformClick();
                return;
            }
            Button button = (Button)control;
            TabPage page = button.Parent as TabPage ?? button.Parent.Parent as TabPage;
            if (page != null) Get<TabControl>("tabControl1").SelectedTab = page;
            Assert.True(button.Enabled, name + " is disabled");
            button.PerformClick();
        }

        /// <summary>Sends keys to the grid as typed on the keyboard.</summary>
        public void Keys(string keys)
        {
            Get<TabControl>("tabControl1").SelectedIndex = 1;
            Form.Activate();
            Grid.Focus();
            SendKeys.SendWait(keys);
            Application.DoEvents();
        }

        /// <summary>
        /// A shortcut key as the form receives it from the keyboard (Mono's SendKeys does not go
        /// through ProcessCmdKey).
        /// </summary>
        public void Shortcut(Keys keys)
        {
            Message key = Message.Create(Form.Handle, 0x100, (IntPtr)keys, IntPtr.Zero);
            typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { key, keys });
        }

        /// <summary>Waits, while the program goes on, until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > end) throw new XunitException("waited in vain for " + what + "; dialogs met: " + string.Join(" | ", Seen));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Setting(string name)
        {
            return Settings.GetType().GetProperty(name).GetValue(Settings);
        }

        public static void SetSetting(string name, object value)
        {
            Settings.GetType().GetProperty(name).SetValue(Settings, value);
        }

        static object Settings
        {
            get { return typeof(Form1).Assembly.GetType("topsis3.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Builds a matrix through the new-project tab: alternatives x criteria x experts.</summary>
        public void NewMatrix(int alternatives, int criteria, int experts = 1)
        {
            Get<TextBox>("tb_goz").Text = alternatives.ToString();
            Get<TextBox>("tb_meyar").Text = criteria.ToString();
            Get<TextBox>("tb_khebreh").Text = experts.ToString();
            Click("btn_createMatris");
        }

        /// <summary>Fills the grid's weights (null leaves them), types and alternative rows, as typed in.</summary>
        public void Fill(decimal[] weights, string types, decimal[,] matrix)
        {
            for (int j = 0; j < matrix.GetLength(1); j++)
            {
                if (weights != null) Grid[j + 1, 0].Value = weights[j];
                Grid[j + 1, 1].Value = types[j].ToString();
                for (int i = 0; i < matrix.GetLength(0); i++)
                    Grid[j + 1, i + 3].Value = matrix[i, j];
            }
        }

        /// <summary>The worked case: 3 alternatives x 3 criteria, weights .5 .3 .2, types + + -.</summary>
        public static readonly decimal[,] Case = { { 7, 9, 9 }, { 8, 7, 8 }, { 9, 6, 7 } };

        public void Compute(decimal[,] matrix)
        {
            NewMatrix(3, 3);
            Fill(new[] { 0.5m, 0.3m, 0.2m }, "++-", matrix);
            Get<TextBox>("tb_sabete_v").Text = "0.6";
            Click("btn_mohasebat");
        }

        /// <summary>The result grid as name = VIKOR index, in rank order.</summary>
        public string[] Ranking()
        {
            DataGridView result = Get<DataGridView>("dataGridView2");
            return result.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " = " + r.Cells[1].Value).ToArray();
        }
    }
}
