using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Stone.WinModule.Tests
{
    /// <summary>
    /// Test helpers: a fresh database, the main window's menu, answers to modal dialogs
    /// (a WinForms timer ticks inside the modal loop and acts on the dialog as a user would),
    /// and the sheets printed to the PDF printer.
    /// </summary>
    public static class Ui
    {
        public static Exception Failure;
        public static List<Timer> Timers = new List<Timer>();

        public static void ResetDb()
        {
            // A fresh database, no saved column layout, and Mono's file dialog without a remembered
            // folder (a folder that is gone makes it show a message first).
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            foreach (string file in new[] {
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shopfloor.db"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Stone.WinModule", "GridViewState.xml"),
                Path.Combine(home, ".mono", "mwf_config") })
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }

        /// <summary>Clicks a menu item of the main window and returns the form it opened.</summary>
        public static T Open<T>(frmMain main, string menu, string item) where T : Form
        {
            if (!main.Visible) main.Show();
            ToolStripMenuItem top = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == menu);
            top.DropDownItems.Cast<ToolStripItem>().First(m => m.Text == item).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// Answers the next modal dialogs in order: each action gets the newest open form that
        /// was not open before and returns once it has answered it.
        /// </summary>
        public static List<string> Answer(params Action<Form>[] actions)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Queue<Action<Form>> queue = new Queue<Action<Form>>(actions);
            Timer timer = new Timer { Interval = 150 };
            Timers.Add(timer);
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => !before.Contains(x) && x.Modal && x.Visible);
                if (f == null) return;
                if (queue.Count == 0) { timer.Stop(); return; }
                before.Add(f);
                seen.Add(Text(f));
                try
                {
                    queue.Dequeue()(f);
                }
                catch (Exception ex)
                {
                    // An assertion that fails inside a dialog closes it; UiTest.Dispose fails the test.
                    if (Failure == null) Failure = ex;
                    queue.Clear();
                    f.Close();
                }
                if (queue.Count == 0) timer.Stop();
            };
            timer.Start();
            return seen;
        }

        /// <summary>The text a dialog shows (message box text, else the form's caption).</summary>
        public static string Text(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? (string)field.GetValue(f) : f.Text;
        }

        public static void Ok(Form f) { f.DialogResult = DialogResult.OK; }
        public static void Yes(Form f) { f.DialogResult = DialogResult.Yes; }
        public static void No(Form f) { f.DialogResult = DialogResult.No; }

        /// <summary>Answers a file dialog: types the path as the file name and clicks Save / Open.</summary>
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>Double-clicks a grid row as a user would.</summary>
        public static void DoubleClick(DataGridView dgv, int row)
        {
            dgv.Rows[row].Selected = true;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        public static string[] PdfFiles() { return Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0]; }

        /// <summary>Texts of the PDFs not in `before` that hold `hold`, waiting for `count` of them.</summary>
        public static List<string> Pdfs(string[] before, string hold, int count)
        {
            List<string> texts = new List<string>();
            for (int i = 0; i < 120 && texts.Count < count; i++)
            {
                System.Threading.Thread.Sleep(500);
                texts = PdfFiles().Except(before).Select(PdfText).Where(t => t.Contains(hold)).ToList();
            }
            System.Threading.Thread.Sleep(1000);   // a sheet too many would show by now
            return PdfFiles().Except(before).Select(PdfText).Where(t => t.Contains(hold)).ToList();
        }

        static string PdfText(string file)
        {
            ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-enc UTF-8 \"" + file + "\" -") { RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8, UseShellExecute = false };
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }

    /// <summary>
    /// Base of the UI tests: after each test, closes the forms it left open and fails the test
    /// when an assertion failed inside a dialog.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public void Dispose()
        {
            foreach (Timer t in Ui.Timers)
                t.Stop();
            Ui.Timers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Exception failure = Ui.Failure;
            Ui.Failure = null;
            if (failure != null) throw failure;
        }
    }
}
