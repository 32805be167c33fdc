/*
 * Holds the single Reporting instance, which loads FastReport definition files (.frx), registers
 * data lists under named data sources, sets header and unit parameters, and then previews, prints
 * or opens the designer. File lookup prefers the user's app-data Reports folder over folders
 * beside the executable, and the current culture over English. The single-report methods share one
 * order: resolve the file, log and show a message box and return if it is missing, Load,
 * RegisterData, LocalizeReports, SetParameters, then Show or Print. Print settings from the first
 * confirmed dialog in PrintLoggerReport are stored in a field and reused without a dialog until
 * ClearPrintSettings. The class also registers as an app-settings module with one options page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Adapa.WinForms;
using Adapa.Utils.IO;
using Galmevo.Utils;
using Galmevo.SPReporting.Classes;
using Galmevo.SPReporting.Forms;
using DevExpress.XtraEditors;
using Galmevo.SPReporting.Properties;

namespace Galmevo.SPReporting
{
    public class Reporting : IModuleAppSettings
    {
        #region constants
        /// <summary>
        /// Both system folders are appended directly to ExePath(), so they keep a trailing
        /// backslash; REPORT_FOLDER has none and callers add the separator.
        /// </summary>
        public const string SYSTEM_FIXREPORT_FOLDER = @"FixedReports\";
        public const string SYSTEM_REPORT_FOLDER = @"Reports\";
        // folder in Local AppData
        public const string REPORT_FOLDER = "Reports";
        #endregion

        #region singleton
        /// <summary>
        /// The instance lives in a nested class with an explicit static constructor, so it is
        /// created on first access to Instance, with thread safety from CLR type initialization.
        /// </summary>
        public static Reporting Instance
        {
            get
            {
                return Nested.Reporting;
            }
        }

        private class Nested
        {
            static Nested() { }
            internal static readonly Reporting Reporting = new Reporting();
        }
        #endregion

        /// <summary>
        /// Backing store for the indexer; names are case-sensitive dictionary keys.
        /// </summary>
        private Dictionary<String, object> _ReportVariables = new Dictionary<string, object>();

        /// <summary>
        /// The same name is returned by GetSettingPageNames and matched in CreateSettingsPage, so
        /// the two must agree.
        /// </summary>
        public static string OPTION_PAGE_REPORTING = "Reporting";

        /// <summary>
        /// Null means no choice has been captured yet, so the next PrintLoggerReport shows the
        /// print dialog.
        /// </summary>
        FastReport.PrintSettings _PrintSettings = null;

        #region methods

        /// <summary>
        /// Private, so only Nested creates the one instance.
        /// </summary>
        private Reporting() { }

        public static void Initialize()
        {
            // Reading Instance here also forces the singleton to be created.
            AppSettingsMgr.RegisterModule(Reporting.Instance);
        }

        /// <summary>
        /// Get returns null for an unknown name instead of throwing, so a stored null and a missing
        /// name look the same; set adds or overwrites.
        /// </summary>
        public object this[string name]
        {
            get
            {
                if (_ReportVariables.ContainsKey(name))
                    return _ReportVariables[name];

                return null;
            }
            set
            {
                _ReportVariables[name] = value;
            }

        }

        // empty default 
        public string GetReportFileName(string reportName, bool defaultEnglish)
        {
            // localized filname in user data folder
            string res = AppUtils.GetAppDataSubfolder(REPORT_FOLDER) + @"\" + reportName + "." + LocalizationMgr.CurrentCultureName + ".frx";

            // Up to six candidates are tried in order. For report "Blast" and culture "de" they
            // are AppData Reports\Blast.de.frx, then Blast.en.frx there, then ExePath
            // FixedReports\Blast.de.frx and Blast.en.frx, then ExePath Reports\Blast.de.frx and
            // Blast.en.frx. Each step is logged before it is checked.
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            if (File.Exists(res))
                return res;

            // filename in user data folder
            res = AppUtils.GetAppDataSubfolder(REPORT_FOLDER) + @"\" + reportName + ".en.frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            // When defaultEnglish is false every English fallback is skipped, but culture matches
            // are still returned. & evaluates both sides and gives the same result as && here.
            if (File.Exists(res) & defaultEnglish)
                return res;

            // localized filename in system folder
            res = AppUtils.ExePath() + SYSTEM_FIXREPORT_FOLDER + reportName + "." + LocalizationMgr.CurrentCultureName + ".frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            if (File.Exists(res))
                return res;

            // filename in system folder
            res = AppUtils.ExePath() + SYSTEM_FIXREPORT_FOLDER + reportName + ".en.frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            if (File.Exists(res) & defaultEnglish)
                return res;

            // localized filename in system folder
            res = AppUtils.ExePath() + SYSTEM_REPORT_FOLDER + reportName + "." + LocalizationMgr.CurrentCultureName + ".frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            if (File.Exists(res))
                return res;

            // filename in system folder
            res = AppUtils.ExePath() + SYSTEM_REPORT_FOLDER + reportName + ".en.frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileName checking " + res);

            if (File.Exists(res) & defaultEnglish)
                return res;

            // An empty string means not found; every caller checks for "".
            return "";
        }
        // localizes report given report base name and culture
        protected string GetReportFileNameLocalized(string reportName, string culture)
        {
            // localized in user data folder
            string res = AppUtils.GetAppDataSubfolder(REPORT_FOLDER) + @"\" + reportName + "." + culture + ".frx";

            // Only two exact-culture candidates exist here, the user copy first and then ExePath
            // Reports. There is no English fallback and FixedReports is not searched.
            if (File.Exists(res))
                return res;

            // localized filename in system folder
            res = AppUtils.ExePath() + SYSTEM_REPORT_FOLDER + reportName + "." + culture + ".frx";
            LogFile.Add(LogLevel.Debug, "GetReportFileNameLocalized checking " + res);

            if (File.Exists(res))
                return res;

            return "";
        }

        public void SetParameters(FastReport.Report report, List<ReportDataCollection> data)
        {
            // Unit parameters are set first, so they exist even when the data has no header
            // collection.
            SetParameters(report);   // to set unit strings
            foreach (ReportDataCollection x in data)
            {
                // The first collection named RPTHeader with at least one row supplies every header
                // parameter from its first row, then the loop ends. Its Data must be a
                // List<RPTHeader> or the cast throws. An empty header list is skipped and the
                // search continues. Without such a collection, only unit parameters are set.
                if (x.Name == "RPTHeader" && ((List<RPTHeader>)x.Data).Count > 0)
                {
                    RPTHeader header = ((List<RPTHeader>)x.Data)[0];
                    report.SetParameterValue("Title", header.Title);
                    report.SetParameterValue("Author", header.Author);
                    report.SetParameterValue("FileName", header.Filename);
                    report.SetParameterValue("MineName", header.MineName);
                    report.SetParameterValue("Location", header.Location);
                    report.SetParameterValue("Customer", header.Customer);
                    report.SetParameterValue("Comment", header.Comment);
                    report.SetParameterValue("ProfileComment", header.ProfileComment);
                    report.SetParameterValue("Shotfirer", header.Shotfirer);
                    report.SetParameterValue("Surveyor", header.Surveyor);
                    report.SetParameterValue("Boretracker", header.Boretracker);
                    report.SetParameterValue("BlastType", header.BlastType);
                    report.SetParameterValue("RockType", header.RockType);
                    report.SetParameterValue("OrderNumber", header.OrderNumber);
                    report.SetParameterValue("FiringTime", header.FiringTime);
                    return;
                }
            }
        }
        public void SetParameters(FastReport.Report report)
        {
            // Each value is the current unit string from UnitsMgr, so reports follow the user's
            // unit settings at the time of the call.
            report.SetParameterValue("LengthUnit", UnitsMgr.UnitStr(UnitType.Length));
            report.SetParameterValue("DepthUnit", UnitsMgr.UnitStr(UnitType.Depth));
            report.SetParameterValue("DiameterUnit", UnitsMgr.UnitStr(UnitType.Diameter));
            report.SetParameterValue("TemperatureUnit", UnitsMgr.UnitStr(UnitType.Temperature));
            report.SetParameterValue("AreaUnit", UnitsMgr.UnitStr(UnitType.Area));
            report.SetParameterValue("VolumeUnit", UnitsMgr.UnitStr(UnitType.Volume));
            report.SetParameterValue("DeckWeightUnit", UnitsMgr.UnitStr(UnitType.DeckWeight));
            report.SetParameterValue("ProductWeightUnit", UnitsMgr.UnitStr(UnitType.ProductWeight));
            report.SetParameterValue("BulkWeightUnit", UnitsMgr.UnitStr(UnitType.BulkWeight));
            report.SetParameterValue("PPVUnit", UnitsMgr.UnitStr(UnitType.PPV));
            report.SetParameterValue("AirblastUnit", UnitsMgr.UnitStr(UnitType.Airblast));
        }

        public void ShowLoggerReport(RPTHeader header, RPTEBSLoggerHeader loggerHeader, List<RPTEBSLogger> loggerData, string reportName)
        {
            // Shows the logger report in a preview window. The header and logger header are single
            // objects, each wrapped in a one-item list so it can be registered as a data source.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileName(reportName, true);

            LogFile.Add(LogLevel.Debug, "ShowLoggerReport report name " + reportName + " defintion file " + reportFile);

            // Because GetReportFileName returned an empty path, the message names the report
            // rather than a file.
            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            // register datasource - List<> of datasets
            List<RPTHeader> headerList = new List<RPTHeader>();
            headerList.Add(header);  // register header parameters as strongly typed datasource
            List<RPTEBSLoggerHeader> loggerHeaderList = new List<RPTEBSLoggerHeader>();
            loggerHeaderList.Add(loggerHeader);

            // Registered names must match the data source names used inside the .frx definition.
            report.RegisterData(headerList, "RPTHeader");                          // create band, if it does not exists
            report.RegisterData(loggerHeaderList, "RPTEBSLoggerHeader");           // create band, if it does not exists
            report.RegisterData(loggerData, "RPTEBSLogger");                                // multiple calls, to be able to select multiple reports
            // Loading the locale before Show makes FastReport's own window texts follow the app
            // language.
            LocalizeReports();
            // Only unit parameters are set here; header values reach the report through the
            // RPTHeader data source, not through Title and similar parameters.
            SetParameters(report);

            report.Show();
        }
        public void ClearPrintSettings()
        {
            // Forces the next PrintLoggerReport to show the print dialog again and capture new
            // settings.
            _PrintSettings = null;
        }
        // prints logger report
        public void PrintLoggerReport(RPTHeader header, RPTEBSLoggerHeader loggerHeader, List<RPTEBSLogger> loggerData, string reportName)
        {
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileName(reportName, true);

            LogFile.Add(LogLevel.Debug, "Print logger report " + reportName + " using report file " + reportFile);

            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            // register datasource - List<> of datasets
            List<RPTHeader> headerList = new List<RPTHeader>();
            headerList.Add(header);
            List<RPTEBSLoggerHeader> loggerHeaderList = new List<RPTEBSLoggerHeader>();
            loggerHeaderList.Add(loggerHeader);

            report.RegisterData(headerList, "RPTHeader");               
            report.RegisterData(loggerHeaderList, "RPTEBSLoggerHeader");           
            report.RegisterData(loggerData, "RPTEBSLogger");  

            // The dialog appears only on the first print or after ClearPrintSettings.
            bool showDialog = _PrintSettings == null;

            if (_PrintSettings != null)
            {
                // Copies the stored choices into this report's settings before printing.
                report.PrintSettings.Assign(_PrintSettings);
            }

            report.PrintSettings.ShowDialog = showDialog;
            LocalizeReports();
            SetParameters(report);    
            bool printed = report.Print();

            // Settings are saved after printing so the choices from the first dialog are kept; a
            // cancelled dialog saves nothing and shows again on the next print.
            if (printed && _PrintSettings == null)
            {
                // Copied into a separate object so the stored choice does not depend on this
                // report instance.
                _PrintSettings = new FastReport.PrintSettings();
                _PrintSettings.Assign(report.PrintSettings);
            }
        }

        //prints status report
        public void PrintStatusReport(RPTHeader header, List<RPTEBSBlasterStatus> reportData, string reportName)
        {
            // Despite the method name, this opens the preview window with Show and sends nothing
            // to the printer directly.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileName(reportName, true);

            LogFile.Add(LogLevel.Debug, "Print status report using report file " + reportFile);

            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            // register datasource - List<> of datasets
            List<RPTHeader> headerList = new List<RPTHeader>();
            headerList.Add(header);

            // As in ShowLoggerReport, only unit parameters are set, so header values come from the
            // RPTHeader data source.
            report.RegisterData(headerList, "RPTHeader");                // create band, if it does not exists
            report.RegisterData(reportData, "RPTEBSBlasterStatus");        // multiple calls, to be able to select multiple reports
            LocalizeReports();
            SetParameters(report);
            report.Show();
        }

        //prints field report
        public void PrintFieldReport(RPTHeader header, List<RPTEBSFieldReport> reportData, string reportName)
        {
            // Like PrintStatusReport, this ends in Show, a preview, with a different data source
            // name.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileName(reportName, true);

            LogFile.Add(LogLevel.Debug, "Print field report using report file " + reportFile);

            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            // register datasource - List<> of datasets
            List<RPTHeader> headerList = new List<RPTHeader>();
            headerList.Add(header);

            report.RegisterData(headerList, "RPTHeader");                // create band, if it does not exists
            report.RegisterData(reportData, "RPTEBSFieldReport");        // multiple calls, to be able to select multiple reports
            LocalizeReports();
            SetParameters(report);
            report.Show();
        }

        // prints report - reportName is without language extension
        public void PrintReport(List<ReportDataCollection> data, String reportName, string culture)
        {
            // Looks up the file by exact culture, with no English fallback. It prints with the
            // report's default print settings; the stored _PrintSettings are not used.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileNameLocalized(reportName, culture);

            LogFile.Add(LogLevel.Debug, "Print report using report file " + reportFile);

            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            foreach (ReportDataCollection rdc in data)
            {
                // Each collection is registered under its Name, so names must match the template's
                // data sources.
                report.RegisterData(rdc.Data, rdc.Name);
            }
            LocalizeReports();
            // Passing the data makes header fields available as parameters as well as units.
            SetParameters(report, data);
            report.Print();
        }

        // previews reports - assumes all reports are using same data!
        public void PreviewReports(List<ReportDataCollection> data, List<string> reports)
        {
            // Each entry is "name.culture"; "Blast.de" gives name Blast and culture de. An entry
            // without a dot makes res[1] throw outside the try. For "Blast.v2.de" the culture read
            // is "v2".
            if (reports.Count < 1) return;  // nothing to print
            bool isFirstPage = true;

            // One Report object is reused. Each Load replaces the definition, while Prepare(true)
            // appends pages to those already prepared, so the preview shows all reports in list
            // order.
            FastReport.Report report = new FastReport.Report();
            foreach (string item in reports)
            {
                // split to name and culture
                string[] res = item.Split(new char[] { '.' });
                String reportName = res[0];
                string culture = res[1];

                // load report definition
                string filename = GetReportFileNameLocalized(reportName, culture);

                LogFile.Add(LogLevel.Debug, "Preview reports using report file " + filename);

                // One missing file ends the whole batch before anything is shown, and pages
                // prepared so far are dropped.
                if (filename == "" || File.Exists(filename) == false)
                {
                    LogFile.Add(LogLevel.Error, "Report file \"" + filename + "\" not found!");
                    XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, Path.GetFileName(filename)), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                report.Load(filename);

                try
                {
                    // Data is registered only while handling the first report, and that first
                    // Prepare starts the page set fresh.
                    if (isFirstPage == true)
                    {
                        foreach (ReportDataCollection rdc in data)
                        {
                            report.RegisterData(rdc.Data, rdc.Name);
                        }

                        SetParameters(report, data);

                        report.Prepare();
                        isFirstPage = false;
                    }
                    else
                    {
                        SetParameters(report, data);  // parameters may have changed and pages may follow each other...
                        report.Prepare(true);
                    }
                }

                catch (Exception e)
                {
                    // A failure while preparing one report is shown, and the loop goes on, so the
                    // preview lacks that report's pages.
                    XtraMessageBox.Show(strResources.stReportError + " " + e.Message);
                }
            }

            // The locale is loaded only after all pages are prepared, just before the preview
            // window opens.
            LocalizeReports();
            report.ShowPrepared();
        }

        // prints reports - assumes all reports are using same data!
        public void PrintReports(List<ReportDataCollection> data, List<string> reports)
        {
            // Same flow as PreviewReports, but without a try block, so a preparing error
            // propagates to the caller. PrintPrepared prints all accumulated pages.
            if (reports.Count < 1) return;  // nothing to print
            bool isFirstPage = true;

            FastReport.Report report = new FastReport.Report();
            foreach (string item in reports)
            {
                // split to name and culture
                string[] res = item.Split(new char[] { '.' });
                String reportName = res[0];
                string culture = res[1];

                // load report definition
                string filename = GetReportFileNameLocalized(reportName, culture);

                LogFile.Add(LogLevel.Debug, "Print reports using report file " + filename);

                if (filename == "" || File.Exists(filename) == false)
                {
                    LogFile.Add(LogLevel.Error, "Report file \"" + filename + "\" not found!");
                    XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, Path.GetFileName(filename)), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                report.Load(filename);

                if (isFirstPage == true)
                {
                    foreach (ReportDataCollection rdc in data)
                    {
                        report.RegisterData(rdc.Data, rdc.Name);
                    }

                    SetParameters(report, data);

                    report.Prepare();
                    isFirstPage = false;
                }
                else
                {
                    SetParameters(report, data);
                    report.Prepare(true);
                }
            }
            LocalizeReports();
            report.PrintPrepared();
        }

        // previews a report 
        public void PreviewReport(List<ReportDataCollection> data, String reportName, string culture)
        {
            // Matches PrintReport except that it ends in a preview window instead of printing.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            string reportFile = GetReportFileNameLocalized(reportName, culture);

            LogFile.Add(LogLevel.Debug, "Preview report using report file " + reportFile);

            if (reportFile == "" || File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportName), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            report.Load(reportFile);
            foreach (ReportDataCollection rdc in data)
            {
                report.RegisterData(rdc.Data, rdc.Name);
            }
            LocalizeReports();
            SetParameters(report, data);
            report.Show();
        }

        /// <summary>
        /// Replaces the designer's save dialog. It opens in the app-data Reports folder with the
        /// current name suggested, so saved edits land where the lookup methods search first.
        /// </summary>
        private void CustomSaveDialog_Handler(object sender, FastReport.Design.OpenSaveDialogEventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = AppUtils.GetAppDataSubfolder(REPORT_FOLDER);
                dialog.FileName = e.FileName;

                // Any result other than OK cancels the save in the designer.
                e.Cancel = dialog.ShowDialog() != DialogResult.OK;
                e.FileName = dialog.FileName;
            }

        }

        // opens the report designer
        public void DesignReport(List<ReportDataCollection> data, String reportFile, bool defaultEnglish, bool fileMustExist)
        {
            // Opens the designer. An empty reportFile is always rejected. A path that does not
            // exist is rejected only when fileMustExist is true, because && binds tighter than ||.
            FastReport.Report report = new FastReport.Report();
            // load report definition
            if (reportFile == "" || fileMustExist == true && File.Exists(reportFile) == false)
            {
                LogFile.Add(LogLevel.Error, "Report file \"" + reportFile + "\" not found!");

                XtraMessageBox.Show(string.Format(strResources.stReportFileMissing, reportFile), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            // After the guard reportFile is never empty, so the file is loaded only when
            // fileMustExist is true. Otherwise the designer starts with a blank report, and
            // reportFile only sets the working directory.
            if ((fileMustExist == true) || (reportFile == ""))
            {
                try
                {
                    report.Load(reportFile);
                }
                catch (Exception)
                {
                    // A file that exists but fails to load ends here with a format error, and the
                    // designer is not opened.
                    XtraMessageBox.Show(string.Format(strResources.stReportFileFormatError, reportFile), strResources.stReportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Registering the data before Design lets the designer list the collections as data
            // sources.
            foreach (ReportDataCollection rdc in data)
            {
                report.RegisterData(rdc.Data, rdc.Name);
            }
            LocalizeReports();
            SetParameters(report, data);

            FastReport.EnvironmentSettings environmentSettings = new FastReport.EnvironmentSettings();
            // The designer settings are shared by every settings instance, so the handler is
            // detached first and stays attached once however often a report is designed.
            environmentSettings.DesignerSettings.CustomSaveDialog -= new FastReport.Design.OpenSaveDialogEventHandler(this.CustomSaveDialog_Handler);
            environmentSettings.DesignerSettings.CustomSaveDialog += new FastReport.Design.OpenSaveDialogEventHandler(this.CustomSaveDialog_Handler);

            // This changes the working directory of the whole process, so relative paths used
            // anywhere afterwards resolve against the report's folder.
            System.Environment.CurrentDirectory = Path.GetDirectoryName(reportFile);

            report.Design();
        }

        // sets FastReport localization to same language as appdata
        public void LocalizeReports()
        {
            // Maps the current culture to a FastReport locale file in FixedReports. Any other
            // culture, English included, loads nothing and leaves FastReport's current locale as
            // it is.
            string fileName = "";

            if (LocalizationMgr.CurrentCultureName == "zh-Hans")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Chinese (Simplified).frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "fr")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\French.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "de")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\German.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "es")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Spanish.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "sv")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Swedish.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "id")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Indonesian.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "no")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Norwegian.frl";
            }
            else if (LocalizationMgr.CurrentCultureName == "ru")
            {
                fileName = AppUtils.ExePath() + @"FixedReports\Russian.frl";
            }
            // A mapped locale file that is missing is ignored without logging.
            if ((fileName != "") && (File.Exists(fileName)))
            {
                // LoadLocale sets FastReport's UI language globally, so it affects every later
                // preview and designer window.
                FastReport.Utils.Res.LoadLocale(fileName);
            }
        }

        public IModuleAppSettingsPage CreateSettingsPage(string name)
        {
            // Each call returns a new page; any other name gives null.
            if (name == OPTION_PAGE_REPORTING)
                return new ucReportAdmin();
            return null;
        }

        public ModuleAppSettingsItem[] GetSettingPageNames()
        {
            // Exactly one page is listed, named OPTION_PAGE_REPORTING, with no data container.
            ModuleAppSettingsItem[] res = new ModuleAppSettingsItem[1];
            res[0].PageName = OPTION_PAGE_REPORTING;
            res[0].DataContainer = null;
            return res;
        }

        #endregion
    }

}
