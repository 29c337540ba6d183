using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dradario.Isupos.LabelPrint;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LabelPrint.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: menu items and buttons are clicked by their
    /// field names, and messages are pumped until the program's workers are done.
    /// </summary>
    internal static class Ui
    {
        public static readonly string SettingsPath = Application.CommonAppDataPath + @"\settings.xml";

        /// <summary>
        /// The program reads its templates beside the running executable, which under the test
        /// runner is the test host: the shipped templates are copied there.
        /// </summary>
        public static void InstallTemplates()
        {
            string target = Path.Combine(Application.StartupPath, "Templates");
            Directory.CreateDirectory(target);
            foreach (string template in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates")))
                File.Copy(template, Path.Combine(target, Path.GetFileName(template)), true);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "labelprint-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static Exception dialogError;

        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
            RethrowDialogError();
        }

        public static void RethrowDialogError()
        {
            Exception error = dialogError;
            dialogError = null;
            if (error != null) throw new Exception("In a dialog: " + error.Message, error);
        }

        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs act on the modal dialog of type T once it shows, from inside its modal loop.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                timer.Dispose();
                try
                {
                    act(form);
                }
                catch (Exception error)
                {
                    // A failure inside the modal loop closes the dialog and fails the test.
                    dialogError = error;
                    form.Close();
                }
            };
            timer.Start();
        }

        public static void WriteSettings(params string[] keysAndValues)
        {
            var settings = new SettingsFile();
            for (int i = 0; i < keysAndValues.Length; i += 2)
                settings[keysAndValues[i]] = keysAndValues[i + 1];
            settings.SaveToFile(SettingsPath);
        }

        public static DataEntry Entry(string number, string name, int copies = 1, decimal price = 10m)
        {
            return new DataEntry { ArticleNumber = number, Name = name, PrintCopies = copies, Price = price, Barcode = "BC" + number };
        }

        public static string ListFile(string dir, string name, params DataEntry[] entries)
        {
            var list = new DataFile();
            foreach (DataEntry entry in entries) list.Add(entry);
            string path = Path.Combine(dir, name);
            list.SaveToFile(path);
            return path;
        }

        /// <summary>
        /// A Central file for the Central stand-in, and settings that point at it.
        /// </summary>
        public static string UseCentral(string dir, params string[] moreSettings)
        {
            string central = ListFile(dir, "central.ISUlp", Entry("1001", "Kaffe"), Entry("2001", "Hammare"), Entry("2002", "Hammarskaft"));
            WriteSettings(new[] { "centralURL", central }.Concat(moreSettings).ToArray());
            return central;
        }

        /// <summary>
        /// Starts the main window as Program does and waits for its Central and load workers.
        /// </summary>
        public static MainForm Start(string listFile = null)
        {
            MainForm form = listFile == null ? new MainForm() : new MainForm(listFile);
            form.Show();
            Pump(() => Idle(form));
            return form;
        }

        public static bool Idle(MainForm form)
        {
            return !Field<BackgroundWorker>(form, "connectToCentralWorker").IsBusy && !Field<BackgroundWorker>(form, "loadFileWorker").IsBusy;
        }

        public static DataGridView Grid(Form form)
        {
            return Field<DataGridView>(form, "dataGrid");
        }

        public static string[] Keys(DataFile list)
        {
            return list.Select(e => e.ArticleNumber).ToArray();
        }
    }
}
