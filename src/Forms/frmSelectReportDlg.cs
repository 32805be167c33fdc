/*
 * A modal dialog lists report definition files from the application's Reports data folder in a
 * grid, lets the user tick several, and previews or prints them with data taken from an
 * IReportDataGenerator. Execute brackets ShowDialog between the generator's BeginReportingSession
 * and EndReportingSession calls. Load builds a ReportCache for the current culture or for all
 * cultures, binds its list to the grid, and points a FileSystemWatcher at the folder so file
 * changes refresh the list. Preview and print fetch the data sources each ticked report names,
 * skipping names already fetched, copy the comment text into the first RPTHeader record, and pass
 * all held collections plus "Name.Culture" keys to Reporting. Fetched collections are kept between
 * clicks and disposed when the "selected" option toggles or the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Adapa.Utils;
using Adapa.WinForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Galmevo.SPReporting.Classes;
using Galmevo.SPReporting.Properties;
using Galmevo.Utils;
using SHOTPlus.Services;
using Galmevo.CommonDesign.BlastContext;

namespace Galmevo.SPReporting.Forms
{
    /// <summary>
    /// Implements IFormTranslationCheck so a translation checker can show the form through
    /// ShowTranslationView without any generator or report data.
    /// </summary>
    public class frmSelectReportDlg : XtraForm, IFormTranslationCheck
    {
        private UserInterfacePrefsMgr _UIPrefs;
        /// <summary>
        /// Rebuilt by LoadFiles and updated in place by the watcher and the culture option; its
        /// Reports list is the grid's data source.
        /// </summary>
        private ReportCache _Cache;
        /// <summary>
        /// Set by ShowTranslationView so that Load skips all data and file setup.
        /// </summary>
        private bool _TranslateChk;
        private IReportDataGenerator _DataGenerator;
        /// <summary>
        /// Set once FetchData runs with a null list; blocks every further fetch until
        /// chkSelected_CheckedChanged resets it.
        /// </summary>
        private bool _AllDataFetched;
        /// <summary>
        /// Adds the check-mark column; its ticked rows, not the focused row, drive preview and
        /// print.
        /// </summary>
        private XtraGridCheckSelection _Selector;

        private IContainer components;
        private FileSystemWatcher fileSystemWatcher1;
        private GridControl gridReports;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private LabelControl labelControl1;
        private TextEdit editComment;
        private SimpleButton btnClose;
        private SimpleButton btnPrint;
        private SimpleButton btnPreview;
        private CheckEdit chkSelected;
        private CheckEdit chkAllCultures;
        private SimpleButton btnCopyComment;

        public IReportDataGenerator DataGenerator
        {
            get { return _DataGenerator; }
            set { _DataGenerator = value; }
        }

        /// <summary>
        /// The generator is dereferenced at once, so it must not be null; the session stays open
        /// for the whole modal lifetime of the dialog.
        /// </summary>
        public static void Execute(IWin32Window parent, IReportDataGenerator generator)
        {
            using (frmSelectReportDlg dlg = new frmSelectReportDlg())
            {
                dlg._DataGenerator = generator;

                generator.BeginReportingSession();                

                dlg.ShowDialog(parent);

                generator.EndReportingSession();
            }
        }

        /// <summary>
        /// Same as the other overload, but also stores a report name that Load looks up in the
        /// cache and ticks.
        /// </summary>
        public static void Execute(IWin32Window parent, IReportDataGenerator generator, string reportName)
        {
            using (frmSelectReportDlg dlg = new frmSelectReportDlg())
            {
                dlg._DataGenerator = generator;

                generator.BeginReportingSession();

                dlg._ReportToSelect = reportName;
                dlg.ShowDialog(parent);

                generator.EndReportingSession();
            }
        }
      
        /// <summary>
        /// Shared by every fetch; the whole list goes to Reporting, so it can still hold
        /// collections for reports ticked on an earlier click.
        /// </summary>
        private List<ReportDataCollection>  _DataObjects = new List<ReportDataCollection>();
        /// <summary>
        /// Names of data sources fetched so far, so a source named by several reports is requested
        /// once.
        /// </summary>
        private List<String> _DataFetched = new List<string>();
        private string _ReportToSelect = "";

        public frmSelectReportDlg() : base()
        {
            InitializeComponent();
            // Created after InitializeComponent because it is handed the fully built form.
            _UIPrefs = new UserInterfacePrefsMgr(this);
        }

      
        public int GetNumTranslationViews()
        {
            return 1;
        }

        public void ShowTranslationView(int view)
        {
            // The flag must be set before Show, since Show raises Load, which reads it.
            _TranslateChk = true;
            Show();
        }

        private void frmSelectReportDlg_Load(object sender, EventArgs e)
        {
            // In translation mode _Selector, the cache and the watcher path stay unset.
            if (_TranslateChk)
                return;

            _UIPrefs.RememberForm();

            // Must exist before SetSelected and before its CheckMarkColumn is moved below.
            _Selector = new XtraGridCheckSelection(gridView1);           

            LoadFiles();

            // If a report name has been passed select it from the list
            SetSelected(_ReportToSelect);

            _Selector.CheckMarkColumn.VisibleIndex = 0;

            // The watcher is only aimed at the Reports folder here, after the grid is bound, so
            // refreshes never run against a null cache.
            fileSystemWatcher1.Path = AppUtils.GetAppDataSubfolder("Reports");
            fileSystemWatcher1.EnableRaisingEvents = true;            
        }

        private void frmSelectReportDlg_Shown(object sender, EventArgs e)
        {
          AnalyticsService.Instance.TrackFormView(this);
        }

        /// <summary>
        /// The data collections live until the dialog closes or the "selected only" option is
        /// toggled, so previews and prints can reuse them; those still held are disposed here.
        /// </summary>
        private void frmSelectReportDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the held data before the preferences are saved and the watcher stopped.
            DisposeDataObjects();
            
            _UIPrefs.Save();

            // Stops file events so no refresh reaches the grid after the form closes.
            fileSystemWatcher1.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Disposes the fetched data collections and empties their list.
        /// </summary>
        private void DisposeDataObjects()
        {
            foreach (ReportDataCollection collection in _DataObjects)
            {
                collection.Dispose();
            }
            _DataObjects.Clear();
        }

        private void SetSelected(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            // IndexOfItem gives a position in the Reports list, or -1 when the name is not found;
            // GetRowHandle maps that list index to a grid row handle.
            int index = _Cache.IndexOfItem(filename);
            if (index == -1)
                return;

            _Selector.SelectRow(gridView1.GetRowHandle(index), true);
        }

        private void LoadFiles()
        {
            string culture = "";
            // When chkAllCultures is checked the culture stays empty, the same value
            // chkAllCultures_CheckedChanged assigns for that case.
            if (!chkAllCultures.Checked)
                culture = LocalizationMgr.CurrentCultureName;

            _Cache = new ReportCache(culture);
            // Sorts by Description, then Culture, so two cultures of one report sit next to each
            // other.
            _Cache.Reports.Sort(new DynamicComparer<ReportCacheItem>("Description ASC, Culture ASC"));
            gridReports.DataSource = _Cache.Reports;
        }

        private void ReportFilesChanged()
        {
            // Keeps the same cache and list object, so the grid binding stays valid and only needs
            // a refresh.
            _Cache.Update();
            gridReports.RefreshDataSource();
        }

        /// <summary>
        /// SynchronizingObject is the form, so all four watcher handlers run on the UI thread and
        /// can touch the grid directly.
        /// </summary>
        private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            ReportFilesChanged();
        }

        private void fileSystemWatcher1_Created(object sender, FileSystemEventArgs e)
        {
            ReportFilesChanged();
        }

        private void fileSystemWatcher1_Deleted(object sender, FileSystemEventArgs e)
        {
            ReportFilesChanged();
        }

        private void fileSystemWatcher1_Renamed(object sender, RenamedEventArgs e)
        {
            ReportFilesChanged();
        }

        private void chkAllCultures_CheckedChanged(object sender, EventArgs e)
        {
            // Changes the existing cache's culture in place rather than rebuilding it as LoadFiles
            // does.
            if (chkAllCultures.Checked)
                _Cache.Culture = "";
            else
                _Cache.Culture = Galmevo.Utils.LocalizationMgr.CurrentCultureName;

            // Sorts by Name here, while LoadFiles sorts by Description, so the row order depends
            // on which path last ran.
            _Cache.Reports.Sort(new DynamicComparer<ReportCacheItem>("Name ASC, Culture ASC"));
            gridReports.RefreshDataSource();
        }

        /// <summary>
        /// Returns the focused row, which is separate from the ticked rows the selector tracks.
        /// </summary>
        private ReportCacheItem SelectedReport()
        {
            // No row selected
            if (gridView1.FocusedRowHandle == Int32.MinValue)
                return null;

            return gridView1.GetRow(gridView1.FocusedRowHandle) as ReportCacheItem;
        }
               
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FetchData(List<string> sourceNames)
        {
            // Without a generator nothing is fetched and the held collections are used as they
            // are.
            if (_AllDataFetched || DataGenerator == null)
                return;

            // A null list means fetch every data source at once, in place of those fetched by
            // name so far; after that the flag stops all further fetches until the "selected
            // only" option is toggled.
            if (sourceNames == null)
            {
                _AllDataFetched = true;
                _DataObjects.Clear();
                DataGenerator.GetReportDataSources(null, _DataObjects, chkSelected.Checked, null);
                return;
            }

            foreach (string sourceName in sourceNames)
            {
                // Example: report A naming [X, Y] and report B naming [Y, Z] fetch X, Y and Z once
                // each.
                if (_DataFetched.Contains(sourceName) == false)
                {
                    _DataFetched.Add(sourceName);
                    // Results are appended to _DataObjects; chkSelected.Checked is passed on to
                    // the generator with each request.
                    DataGenerator.GetReportDataSources(sourceName, _DataObjects, chkSelected.Checked, null);
                }
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (_Selector.SelectedCount == 0)
            {
                XtraMessageBox.Show(strResources.stPlsPickReports);
                return;
            }

            using (frmProgressBar progressBar = new frmProgressBar())
            {
                progressBar.IsMarquee = true;
                progressBar.CanCancel = false;
                progressBar.FormCaption = strResources.stPreparingReport;
                progressBar.Show(this);
                // DoEvents lets the marquee form paint before the blocking fetch loop starts.
                Application.DoEvents();

                for (int i = 0; i < _Selector.SelectedCount; i++)
                {
                    ReportCacheItem selected = _Selector.GetSelectedRow(i) as ReportCacheItem;
                    FetchData(selected.DataSources);
                }

                Application.DoEvents();
                // Runs on every click, so the current comment text reaches the header even when
                // its data was fetched earlier.
                foreach (ReportDataCollection data in _DataObjects)
                {
                    if (data.Name == "RPTHeader" && data.Data is List<RPTHeader> && ((List<RPTHeader>) data.Data).Count > 0)
                    {
                        ((List<RPTHeader>)data.Data)[0].Comment = editComment.Text;
                    }
                }
            }

            List<String> reportNames = new List<string>();
            for (int i = 0; i < _Selector.SelectedCount; i++)
            {
                ReportCacheItem selected = _Selector.GetSelectedRow(i) as ReportCacheItem;
                // Key is name and culture joined by a dot, e.g. "Summary" with "en-AU" gives
                // "Summary.en-AU".
                reportNames.Add(selected.Name + "." + selected.Culture);
                AnalyticsService.Instance.TrackEvent("ReportPreviewed", new Dictionary<string, string>()
                                                                                                       {
                                                                                                         {"Name", selected.Name},
                                                                                                         {"Culture", selected.Culture},
                                                                                                         {"Filename", Path.GetFileName(selected.FileName)},
                                                                                                         {"IsCustom", selected.User.ToString()}
                                                                                                       }, null);
            }

            // Called after the progress form is disposed, so the preview is not covered by it.
            Reporting.Instance.PreviewReports(_DataObjects, reportNames);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_Selector.SelectedCount == 0)
            {
                XtraMessageBox.Show(strResources.stPlsPickReports);
                return;
            }

            // Same fetch and comment steps as preview, without a progress form.
            for (int i = 0; i < _Selector.SelectedCount; i++)
            {
                ReportCacheItem selected = _Selector.GetSelectedRow(i) as ReportCacheItem;
                FetchData(selected.DataSources);
            }

            foreach (ReportDataCollection data in _DataObjects)
            {
                if (data.Name == "RPTHeader" && data.Data is List<RPTHeader> && ((List<RPTHeader>)data.Data).Count > 0)
                {
                    ((List<RPTHeader>)data.Data)[0].Comment = editComment.Text;
                }
            }

            List<String> reportNames = new List<string>();

            for (int i = 0; i < _Selector.SelectedCount; i++)
            {
                ReportCacheItem selected = _Selector.GetSelectedRow(i) as ReportCacheItem;
                reportNames.Add(selected.Name + "." + selected.Culture);

                AnalyticsService.Instance.TrackEvent("ReportPrinted", new Dictionary<string, string>()
                                                                                                       {
                                                                                                         {"Name", selected.Name},
                                                                                                         {"Culture", selected.Culture},
                                                                                                         {"Filename", Path.GetFileName(selected.FileName)},
                                                                                                         {"IsCustom", selected.User.ToString()}
                                                                                                       }, null);
            }

            Reporting.Instance.PrintReports(_DataObjects, reportNames);
        }

        /// <summary>
        /// Switching between all data and the current selection invalidates everything fetched so
        /// far, so the generator cache, the fetched collections and both fetch records are reset
        /// and the next preview or print refetches.
        /// </summary>
        private void chkSelected_CheckedChanged(object sender, EventArgs e)
        {
            // The generator is null when the form was not opened through Execute.
            if (_DataGenerator != null)
                _DataGenerator.ClearCachedData();
            DisposeDataObjects();
            _AllDataFetched = false;
            // Clearing both records lets the next preview or print fetch every needed source
            // again.
            _DataFetched.Clear();
        }

        private void btnCopyComment_Click(object sender, EventArgs e)
        {
            // Only fills the edit box; the text reaches the report on the next preview or print.
            editComment.Text = Context.BlastHeader.Comment;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The event args are cast to MouseEventArgs to hit-test the click point.
            MouseEventArgs args = e as MouseEventArgs;
            GridHitInfo hitInfo = gridView1.CalcHitInfo(args.Location);
            // Only a double-click on a row cell toggles that row's tick; headers and empty space
            // are ignored.
            if (hitInfo.InRowCell)
                _Selector.InvertRowSelection(hitInfo.RowHandle);
                
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the watcher filters *.frx files, the grid is read-only with
        /// multi-select, and Close serves as both accept and cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelectReportDlg));
            fileSystemWatcher1 = new FileSystemWatcher();
            gridReports = new GridControl();
            gridView1 = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            chkAllCultures = new CheckEdit();
            chkSelected = new CheckEdit();
            btnPreview = new SimpleButton();
            btnPrint = new SimpleButton();
            btnClose = new SimpleButton();
            editComment = new TextEdit();
            labelControl1 = new LabelControl();
            btnCopyComment = new SimpleButton();
            ((ISupportInitialize)fileSystemWatcher1).BeginInit();
            ((ISupportInitialize)gridReports).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)chkAllCultures.Properties).BeginInit();
            ((ISupportInitialize)chkSelected.Properties).BeginInit();
            ((ISupportInitialize)editComment.Properties).BeginInit();
            SuspendLayout();
            // 
            // fileSystemWatcher1
            // 
            fileSystemWatcher1.EnableRaisingEvents = true;
            fileSystemWatcher1.Filter = "*.frx";
            fileSystemWatcher1.SynchronizingObject = this;
            fileSystemWatcher1.Changed += new FileSystemEventHandler(fileSystemWatcher1_Changed);
            fileSystemWatcher1.Created += new FileSystemEventHandler(fileSystemWatcher1_Created);
            fileSystemWatcher1.Deleted += new FileSystemEventHandler(fileSystemWatcher1_Deleted);
            fileSystemWatcher1.Renamed += new RenamedEventHandler(fileSystemWatcher1_Renamed);
            // 
            // gridReports
            // 
            resources.ApplyResources(gridReports, "gridReports");
            gridReports.MainView = gridView1;
            gridReports.Name = "gridReports";
            gridReports.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1 });
            gridReports.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView1.GridControl = gridReports;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.DoubleClick += new EventHandler(gridView1_DoubleClick);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "Name";
            gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "Culture";
            gridColumn2.MaxWidth = 60;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowSize = false;
            gridColumn2.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.FieldName = "Description";
            gridColumn3.Name = "gridColumn3";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // chkAllCultures
            // 
            resources.ApplyResources(chkAllCultures, "chkAllCultures");
            chkAllCultures.Name = "chkAllCultures";
            chkAllCultures.Properties.Caption = resources.GetString("chkAllCultures.Properties.Caption");
            chkAllCultures.CheckedChanged += new EventHandler(chkAllCultures_CheckedChanged);
            // 
            // chkSelected
            // 
            resources.ApplyResources(chkSelected, "chkSelected");
            chkSelected.Name = "chkSelected";
            chkSelected.Properties.Caption = resources.GetString("chkSelected.Properties.Caption");
            chkSelected.CheckedChanged += new EventHandler(chkSelected_CheckedChanged);
            // 
            // btnPreview
            // 
            resources.ApplyResources(btnPreview, "btnPreview");
            btnPreview.Name = "btnPreview";
            btnPreview.Click += new EventHandler(btnPreview_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(btnPrint, "btnPrint");
            btnPrint.Name = "btnPrint";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // editComment
            // 
            resources.ApplyResources(editComment, "editComment");
            editComment.Name = "editComment";
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl1.Name = "labelControl1";
            // 
            // btnCopyComment
            // 
            resources.ApplyResources(btnCopyComment, "btnCopyComment");
            btnCopyComment.Name = "btnCopyComment";
            btnCopyComment.Click += new EventHandler(btnCopyComment_Click);
            // 
            // frmSelectReportDlg
            // 
            AcceptButton = btnClose;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            Controls.Add(btnCopyComment);
            Controls.Add(labelControl1);
            Controls.Add(editComment);
            Controls.Add(btnClose);
            Controls.Add(btnPrint);
            Controls.Add(btnPreview);
            Controls.Add(chkSelected);
            Controls.Add(chkAllCultures);
            Controls.Add(gridReports);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectReportDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(frmSelectReportDlg_FormClosing);
            Load += new EventHandler(frmSelectReportDlg_Load);
            Shown += new EventHandler(frmSelectReportDlg_Shown);
            ((ISupportInitialize)fileSystemWatcher1).EndInit();
            ((ISupportInitialize)gridReports).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)chkAllCultures.Properties).EndInit();
            ((ISupportInitialize)chkSelected.Properties).EndInit();
            ((ISupportInitialize)editComment.Properties).EndInit();
            ResumeLayout(false);
        }
            
        // ReSharper disable UnusedMember.Local
        void IFormTranslationCheck.Hide()
        {
            // The explicit interface members forward to the form's own Hide, Close and Location.
            Hide();
        }

        void IFormTranslationCheck.Close()
        {
            Close();
        }

        Point IFormTranslationCheck.Location
        {
            set { Location = value; }
            get { return Location; }
        }
        // ReSharper restore UnusedMember.Local
   }
}
