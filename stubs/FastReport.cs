// Stand-in for the FastReport report engine (a renderer that no package registry here serves):
// it reads the .frx templates as XML and renders them as plain text, one line a text object, in
// plain preview, print and designer windows, with only the members the reporting module uses.
// The stand-in printer writes each print job as a text file into one folder (PrintFolder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using FastReport.Design;
using FastReport.Utils;

namespace FastReport.Utils
{
    /// <summary>
    /// The engine's user interface texts.
    /// </summary>
    public static class Res
    {
        private static string _LocaleName = "English";

        /// <summary>
        /// Name of the locale loaded last, English until one is loaded.
        /// </summary>
        public static string LocaleName
        {
            get { return _LocaleName; }
        }

        /// <summary>
        /// Loads a locale file (XML); the locale takes the file's name.
        /// </summary>
        public static void LoadLocale(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            _LocaleName = Path.GetFileNameWithoutExtension(fileName);
        }
    }
}

namespace FastReport.Design
{
    public class OpenSaveDialogEventArgs : EventArgs
    {
        public string FileName { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void OpenSaveDialogEventHandler(object sender, OpenSaveDialogEventArgs e);

    public class DesignerSettings
    {
        /// <summary>
        /// Raised when the designer saves, to let the program ask for the file name.
        /// </summary>
        public event OpenSaveDialogEventHandler CustomSaveDialog;

        internal bool RaiseCustomSaveDialog(OpenSaveDialogEventArgs e)
        {
            if (CustomSaveDialog == null)
            {
                return false;
            }
            CustomSaveDialog(this, e);
            return true;
        }
    }
}

namespace FastReport
{
    /// <summary>
    /// Settings of the engine's windows; one set for the whole program.
    /// </summary>
    public class EnvironmentSettings
    {
        private static readonly DesignerSettings _DesignerSettings = new DesignerSettings();

        public DesignerSettings DesignerSettings
        {
            get { return _DesignerSettings; }
        }
    }

    /// <summary>
    /// The printer and copies of a print job, and whether to ask for them first.
    /// </summary>
    public class PrintSettings
    {
        public PrintSettings()
        {
            ShowDialog = true;
            Printer = "Stand-in printer";
            Copies = 1;
        }

        public bool ShowDialog { get; set; }
        public string Printer { get; set; }
        public int Copies { get; set; }

        public void Assign(PrintSettings source)
        {
            ShowDialog = source.ShowDialog;
            Printer = source.Printer;
            Copies = source.Copies;
        }
    }

    /// <summary>
    /// A report: a loaded template, the data and parameters it is filled with, and the pages
    /// prepared from them.
    /// </summary>
    public class Report
    {
        private static int _PrintCount;
        private static readonly Regex _Expression = new Regex(@"\[([^\[\]]+)\]");

        private readonly Dictionary<string, IEnumerable> _Data = new Dictionary<string, IEnumerable>();
        private readonly Dictionary<string, object> _Parameters = new Dictionary<string, object>();
        private readonly List<string> _PreparedPages = new List<string>();
        private readonly PrintSettings _PrintSettings = new PrintSettings();
        private XmlDocument _Template;
        private string _TemplateText = "";
        private string _FileName = "";

        /// <summary>
        /// Folder where the stand-in printer writes its print jobs.
        /// </summary>
        public static string PrintFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "StandInPrinter"); }
        }

        public PrintSettings PrintSettings
        {
            get { return _PrintSettings; }
        }

        /// <summary>
        /// Loads a template; a file that is not a report template throws. Registered data and
        /// parameters stay.
        /// </summary>
        public void Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            if (doc.DocumentElement.Name != "Report")
            {
                throw new FormatException(fileName + " is not a report template");
            }
            _Template = doc;
            _TemplateText = File.ReadAllText(fileName);
            _FileName = fileName;
        }

        public void RegisterData(object data, string name)
        {
            _Data[name] = data as IEnumerable ?? new object[] { data };
        }

        public void SetParameterValue(string name, object value)
        {
            _Parameters[name] = value;
        }

        public bool Prepare()
        {
            return Prepare(false);
        }

        /// <summary>
        /// Renders the template's pages; with append they follow the pages prepared before.
        /// </summary>
        public bool Prepare(bool append)
        {
            if (!append)
            {
                _PreparedPages.Clear();
            }
            foreach (XmlElement page in _Template.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "ReportPage"))
            {
                StringBuilder text = new StringBuilder();
                foreach (XmlElement band in page.ChildNodes.OfType<XmlElement>())
                {
                    string source = band.GetAttribute("DataSource");
                    if (band.Name == "DataBand" && source != "")
                    {
                        IEnumerable rows;
                        if (_Data.TryGetValue(source, out rows))
                        {
                            foreach (object row in rows)
                            {
                                RenderBand(band, text, source, row);
                            }
                        }
                    }
                    else
                    {
                        RenderBand(band, text, null, null);
                    }
                }
                _PreparedPages.Add(text.ToString());
            }
            return true;
        }

        private void RenderBand(XmlElement band, StringBuilder text, string source, object row)
        {
            foreach (XmlElement item in band.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "TextObject"))
            {
                text.AppendLine(_Expression.Replace(item.GetAttribute("Text"), m => Evaluate(m.Groups[1].Value, source, row)));
            }
        }

        /// <summary>
        /// A parameter's value, or Source.Field of the band's current row or else of the
        /// source's first row.
        /// </summary>
        private string Evaluate(string expression, string source, object row)
        {
            object value;
            if (_Parameters.TryGetValue(expression, out value))
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            int dot = expression.IndexOf('.');
            if (dot < 0)
            {
                return "";
            }
            string name = expression.Substring(0, dot);
            IEnumerable rows;
            if (name != source)
            {
                row = _Data.TryGetValue(name, out rows) ? rows.Cast<object>().FirstOrDefault() : null;
            }
            PropertyInfo property = row == null ? null : row.GetType().GetProperty(expression.Substring(dot + 1));
            return property == null ? "" : Convert.ToString(property.GetValue(row, null), CultureInfo.CurrentCulture);
        }

        private string PagesText()
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < _PreparedPages.Count; i++)
            {
                text.AppendLine("--- Page " + (i + 1) + " ---");
                text.Append(_PreparedPages[i]);
            }
            return text.ToString();
        }

        public void Show()
        {
            Prepare();
            ShowPrepared();
        }

        /// <summary>
        /// Opens a preview window of the prepared pages and returns at once.
        /// </summary>
        public void ShowPrepared()
        {
            Form form = NewWindow("PreviewForm", "Preview");
            TextBox pages = NewTextBox("textPages", PagesText());
            pages.ReadOnly = true;
            form.Controls.Add(pages);
            form.Shown += delegate { pages.Select(0, 0); };
            form.Show();
        }

        public bool Print()
        {
            Prepare();
            return PrintPrepared();
        }

        /// <summary>
        /// Asks for printer and copies first when PrintSettings.ShowDialog is set; then writes
        /// the prepared pages to a file in PrintFolder. False when the print dialog is cancelled.
        /// </summary>
        public bool PrintPrepared()
        {
            if (_PrintSettings.ShowDialog && !AskPrintSettings())
            {
                return false;
            }
            Directory.CreateDirectory(PrintFolder);
            _PrintCount++;
            string fileName = Path.Combine(PrintFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + _PrintCount + ".txt");
            File.WriteAllText(fileName, "Printer: " + _PrintSettings.Printer + Environment.NewLine + "Copies: " + _PrintSettings.Copies + Environment.NewLine + PagesText());
            return true;
        }

        private bool AskPrintSettings()
        {
            using (Form form = NewWindow("PrintDialog", "Print"))
            {
                form.ClientSize = new Size(300, 110);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                TextBox printer = new TextBox();
                printer.Name = "textPrinter";
                printer.Text = _PrintSettings.Printer;
                printer.SetBounds(80, 12, 208, 20);
                NumericUpDown copies = new NumericUpDown();
                copies.Name = "numCopies";
                copies.Minimum = 1;
                copies.Value = Math.Max(1, _PrintSettings.Copies);
                copies.SetBounds(80, 40, 60, 20);
                Button ok = NewButton("btnOK", "OK", 132, 76);
                ok.DialogResult = DialogResult.OK;
                Button cancel = NewButton("btnCancel", "Cancel", 213, 76);
                cancel.DialogResult = DialogResult.Cancel;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Controls.AddRange(new Control[] { NewLabel("Printer", 12, 15), printer, NewLabel("Copies", 12, 43), copies, ok, cancel });
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                _PrintSettings.Printer = printer.Text;
                _PrintSettings.Copies = (int)copies.Value;
                return true;
            }
        }

        /// <summary>
        /// Opens the designer window: the template's file name and editable text, and the names of
        /// the registered data. Save lets the program choose the file through the designer
        /// settings, and returns at once.
        /// </summary>
        public void Design()
        {
            Form form = NewWindow("DesignerForm", "Designer - " + _FileName);
            TextBox template = NewTextBox("textTemplate", _TemplateText);
            Label data = new Label();
            data.Name = "labelData";
            data.Dock = DockStyle.Top;
            data.Height = 60;
            string dataNames = Environment.NewLine + "Data: " + string.Join(", ", _Data.Keys.ToArray());
            data.Text = "File: " + _FileName + dataNames;
            Button save = NewButton("btnSave", "Save", 0, 0);
            save.Dock = DockStyle.Bottom;
            save.Click += delegate
            {
                OpenSaveDialogEventArgs e = new OpenSaveDialogEventArgs();
                e.FileName = Path.GetFileName(_FileName);
                if (!new EnvironmentSettings().DesignerSettings.RaiseCustomSaveDialog(e))
                {
                    e.FileName = _FileName;
                }
                if (!e.Cancel)
                {
                    File.WriteAllText(e.FileName, template.Text);
                    _FileName = e.FileName;
                    form.Text = "Designer - " + _FileName + " - " + Res.LocaleName;
                    data.Text = "File: " + _FileName + dataNames;
                }
            };
            form.Controls.AddRange(new Control[] { template, data, save });
            form.Shown += delegate { template.Select(0, 0); };
            form.Show();
        }

        #region windows

        private static Form NewWindow(string name, string caption)
        {
            Form form = new Form();
            form.Name = name;
            form.Text = caption + " - " + Res.LocaleName;
            form.Size = new Size(640, 480);
            form.StartPosition = FormStartPosition.CenterScreen;
            return form;
        }

        private static TextBox NewTextBox(string name, string text)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = false;
            box.Dock = DockStyle.Fill;
            box.Font = new Font(FontFamily.GenericMonospace, 9);
            box.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            return box;
        }

        private static Button NewButton(string name, string text, int x, int y)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(x, y, 75, 23);
            return button;
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y, 60, 20);
            return label;
        }

        #endregion
    }
}
