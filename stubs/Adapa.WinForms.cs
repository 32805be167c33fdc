// Stand-in for the host program's Adapa.WinForms library: program and user folders, the options
// window's module registry and page interfaces, the translation check interfaces, remembered form
// positions and the progress window. Written for this module from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Adapa.Utils.IO;

namespace Adapa.WinForms
{
    #region folders

    /// <summary>
    /// The program's own folder and the user's folder for it in local application data.
    /// </summary>
    public static class AppUtils
    {
        /// <summary>
        /// The program's folder, ending with a directory separator.
        /// </summary>
        public static string ExePath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// A folder beside the program, created first when asked to.
        /// </summary>
        public static string GetAppSubfolder(string name, bool create)
        {
            string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), name);
            if (create)
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>
        /// A folder in the user's local application data for this program, created when missing.
        /// The result has no trailing separator.
        /// </summary>
        public static string GetAppDataSubfolder(string name)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void LogError(string text)
        {
            LogFile.Add(LogLevel.Error, text);
        }
    }

    #endregion

    #region options window

    /// <summary>
    /// One page a module adds to the host's options window.
    /// </summary>
    public struct ModuleAppSettingsItem
    {
        public string PageName;
        public object DataContainer;
    }

    /// <summary>
    /// A module that adds pages to the host's options window.
    /// </summary>
    public interface IModuleAppSettings
    {
        ModuleAppSettingsItem[] GetSettingPageNames();
        IModuleAppSettingsPage CreateSettingsPage(string name);
    }

    /// <summary>
    /// A page of the host's options window; the page itself is a control.
    /// </summary>
    public interface IModuleAppSettingsPage
    {
        string GetSettingsCaption();
        bool AcceptChanges(ref bool restartRequired);
        void SetDataContainer(object dataContainer);
        bool ProgramOnly();
        void CopyFromProgramSettings();
    }

    /// <summary>
    /// Keeps the modules that have registered pages for the host's options window.
    /// </summary>
    public static class AppSettingsMgr
    {
        private static readonly List<IModuleAppSettings> _Modules = new List<IModuleAppSettings>();

        public static List<IModuleAppSettings> Modules
        {
            get { return _Modules; }
        }

        public static void RegisterModule(IModuleAppSettings module)
        {
            if (!_Modules.Contains(module))
            {
                _Modules.Add(module);
            }
        }
    }

    #endregion

    #region translation check

    /// <summary>
    /// A user control that the host's translation check can show.
    /// </summary>
    public interface IucTranslationCheck
    {
        int GetNumTranslationViews();
        void ShowTranslationView(int view);
    }

    /// <summary>
    /// A form that the host's translation check opens without data, moves and closes.
    /// </summary>
    public interface IFormTranslationCheck
    {
        int GetNumTranslationViews();
        void ShowTranslationView(int view);
        void Hide();
        void Close();
        Point Location { get; set; }
    }

    #endregion

    #region forms

    /// <summary>
    /// Restores a form's last position and size and stores them again, one file per form in the
    /// user's app data.
    /// </summary>
    public class UserInterfacePrefsMgr
    {
        private readonly Form _Form;

        public UserInterfacePrefsMgr(Form form)
        {
            _Form = form;
        }

        private string FileName
        {
            get { return Path.Combine(AppUtils.GetAppDataSubfolder("UIPrefs"), _Form.Name + ".txt"); }
        }

        public void RememberForm()
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            string[] parts = File.ReadAllText(FileName).Split(',');
            _Form.StartPosition = FormStartPosition.Manual;
            _Form.Bounds = new Rectangle(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
        }

        public void Save()
        {
            Rectangle bounds = _Form.WindowState == FormWindowState.Normal ? _Form.Bounds : _Form.RestoreBounds;
            File.WriteAllText(FileName, bounds.X + "," + bounds.Y + "," + bounds.Width + "," + bounds.Height);
        }
    }

    /// <summary>
    /// A small window with a progress bar, shown while a long task runs.
    /// </summary>
    public class frmProgressBar : Form
    {
        private readonly ProgressBar _Bar = new ProgressBar();
        private readonly Button _Cancel = new Button();

        public frmProgressBar()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.ClientSize = new Size(320, 70);
            _Bar.SetBounds(12, 12, 296, 20);
            _Cancel.SetBounds(233, 40, 75, 23);
            _Cancel.Text = "Cancel";
            _Cancel.Visible = false;
            _Cancel.Click += delegate { this.Close(); };
            this.Controls.Add(_Bar);
            this.Controls.Add(_Cancel);
        }

        public bool IsMarquee
        {
            get { return _Bar.Style == ProgressBarStyle.Marquee; }
            set { _Bar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }

        public bool CanCancel
        {
            get { return _Cancel.Visible; }
            set { _Cancel.Visible = value; }
        }

        public string FormCaption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }

    #endregion
}
