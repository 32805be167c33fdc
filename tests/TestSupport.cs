using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Adapa.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galmevo.SPReporting.Tests
{
    /// <summary>
    /// Base of the tests: the user's folder is a folder of the tests' own, and each test starts
    /// with no user templates and no cache file in it.
    /// </summary>
    public abstract class TestSupport : IDisposable
    {
        private readonly CultureInfo _Culture = Thread.CurrentThread.CurrentUICulture;
        private readonly List<System.Windows.Forms.Timer> _Timers = new List<System.Windows.Forms.Timer>();

        static TestSupport()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "spreporting-tests-" + Guid.NewGuid().ToString("N")));
        }

        protected TestSupport()
        {
            foreach (string file in Directory.GetFiles(UserFolder))
            {
                File.Delete(file);
            }
            if (Directory.Exists(FastReport.Report.PrintFolder))
            {
                Directory.Delete(FastReport.Report.PrintFolder, true);
            }
            Reporting.Instance.ClearPrintSettings();
        }

        public virtual void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = _Culture;
            foreach (System.Windows.Forms.Timer timer in _Timers)
            {
                timer.Dispose();
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        protected static string UserFolder
        {
            get { return AppUtils.GetAppDataSubfolder("Reports"); }
        }

        protected static string ProgramFolder
        {
            get { return AppUtils.GetAppSubfolder("Reports", false); }
        }

        protected static void SetCulture(string name)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
        }

        /// <summary>
        /// Writes a report template with a description, the data sources and one text line.
        /// </summary>
        protected static string WriteTemplate(string folder, string fileName, string description, string text, params string[] dataSources)
        {
            string path = Path.Combine(folder, fileName);
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Report ReportInfo.Description=\"" + description + "\">\n  <Dictionary>\n"
                + string.Concat(dataSources.Select(d => "    <BusinessObjectDataSource Name=\"" + d + "\" ReferenceName=\"" + d + "\" DataType=\"null\" Enabled=\"true\"/>\n"))
                + "  </Dictionary>\n  <ReportPage Name=\"Page1\">\n    <ReportTitleBand Name=\"ReportTitle1\">\n      <TextObject Name=\"Text1\" Text=\"" + text + "\"/>\n    </ReportTitleBand>\n  </ReportPage>\n</Report>\n");
            return path;
        }

        #region windows

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static Form OpenForm(string name)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == name && !f.IsDisposed);
        }

        /// <summary>
        /// Runs the message loop until the condition holds or five seconds have passed.
        /// </summary>
        protected static bool Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Answers each modal window of that name ("" for a file dialog) opened until the test
        /// ends: its text and its labels' texts are added to the returned list, then the action
        /// runs on it.
        /// </summary>
        protected List<string> Answer(string formName, Action<Form> action)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = formName == "" ? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm") : OpenForm(formName);
                if (form == null || !form.Visible || !answered.Add(form))
                {
                    return;
                }
                seen.Add(form.Text + "|" + string.Join("|", form.Controls.OfType<Label>().Select(l => l.Text)));
                action(form);
            };
            timer.Start();
            _Timers.Add(timer);
            return seen;
        }

        protected static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        /// <summary>
        /// Shows a control in a window of its own, as the options window does.
        /// </summary>
        protected static T Host<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Size = new System.Drawing.Size(600, 450);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// The texts of a grid's rows: the cells of each row joined by "|".
        /// </summary>
        protected static List<string> Rows(Control parent)
        {
            DataGridView grid = Find<DataGridView>(parent, "dataGridView");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        #endregion

        #region printing

        protected static List<string> Printed()
        {
            return Directory.Exists(FastReport.Report.PrintFolder) ? Directory.GetFiles(FastReport.Report.PrintFolder).OrderBy(f => f).Select(File.ReadAllText).ToList() : new List<string>();
        }

        protected List<string> AnswerPrint(string printer, int copies)
        {
            return Answer("PrintDialog", dialog =>
            {
                Find<TextBox>(dialog, "textPrinter").Text = printer;
                Find<NumericUpDown>(dialog, "numCopies").Value = copies;
                Click(dialog, "btnOK");
            });
        }

        #endregion
    }
}
