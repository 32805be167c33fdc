/*
 * Shows the report cache as an editable grid on a settings tab and saves it through the cache.
 * Creating the control builds a ReportCache, sorts its DesignReports list and binds the grid
 * straight to that list, so grid edits change the cached items themselves. AcceptChanges then
 * writes those items to the cache file. Import copies chosen .frx files into the user Reports
 * folder, and delete removes a user report file. Both then re-audit the folders through Update and
 * refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Adapa.WinForms;
using Galmevo.SPReporting.Properties;
using Galmevo.SPReporting.Classes;
using Adapa.Utils;

namespace Galmevo.SPReporting.Forms
{
    /// <summary>
    /// Report Module administration user control
    /// 
    /// Form is displayed on individual tab in parent program settings window.
    /// 
    /// </summary>
    public class ucReportAdmin : DevExpress.XtraEditors.XtraUserControl, IModuleAppSettingsPage, IucTranslationCheck
    {
        /// <summary>
        /// Cache of reports with details and files
        /// </summary>
        private ReportCache _Reports;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelHeading;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraGrid.GridControl gridReports;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Bound to InUse and left editable, so ticking a row changes the cached item at once; the
        /// cache file holds it only after AcceptChanges saves.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Bound to Description and editable; a saved edit can still be replaced when a changed
        /// report file is parsed again.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Constructor
        /// </summary>
        public ucReportAdmin()
        {
            // Must run first, because SetControlValues uses gridReports, which is created here.
            InitializeComponent();

            SetControlValues();
        }

        /// <summary>
        /// Set values of controls from internal data
        /// </summary>
        private void SetControlValues()
        {
            // The constructor reads the cache file, audits both report folders and rewrites the
            // file, each file step under the shared named mutex.
            _Reports = new ReportCache();
            // Sorts the cache's own list in place; items added by later Update calls are appended
            // after the sorted rows.
            _Reports.DesignReports.Sort(new DynamicComparer<ReportCacheItem>("User ASC, Name ASC"));
            // The grid shows the same list and objects the cache saves, not a copy.
            gridReports.DataSource = _Reports.DesignReports;
        }


        /// <summary>
        /// Get control values, convert to internal data for saving
        /// </summary>
        private void GetControlValues()
        {
            // Rewrites the cache file from every item in DesignReports, including InUse and
            // Description edits made in the grid.
            _Reports.Save();
        }

        #region IucTranslationCheck Members

        public int GetNumTranslationViews()
        {
            return 1;
        }

        public void ShowTranslationView(int view)
        {
            //no translation item on this tab to make
        }

        #endregion

        #region IModuleAppSettingsPage Members

        public string GetSettingsCaption()
        {
            return strResources.stReportAdmin;
        }

        public bool AcceptChanges(ref bool restartRequired)
        {
            GetControlValues();
            // Always accepts; restartRequired is left unchanged.
            return true;
        }

        public void SetDataContainer(object dataContainer)
        {
        }

        public bool ProgramOnly()
        {
            return true;
        }

        #endregion

        #region IModuleAppSettingsPage Members


        public void CopyFromProgramSettings()
        {
        }

        #endregion

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string filename = SelectedReportFile();
            // No focused row gives an empty name, and nothing happens.
            if (filename == "")
            {
                return;
            }
            
            // Only reports in the user Reports folder can be deleted; system reports only show a
            // message.
            if (!SelectedReportEditable())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(strResources.stCantDeleteSystemReports);
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show(
                    String.Format(strResources.stDeleteReportConfirm, filename), strResources.stConfirmation,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.IO.File.Delete(filename);
                // The audit drops items whose file no longer exists and rewrites the cache before
                // the grid is refreshed.
                _Reports.Update();
                gridReports.RefreshDataSource();
            }

        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string dest;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string filename in openFileDialog1.FileNames)
                {
                    // The name is normalised to name.culture.frx: "Sales.frx" becomes
                    // "Sales.en.frx", and "Sales.de.v2.frx" becomes "Sales.de.frx", dropping the
                    // third part.
                    string[] parts = System.IO.Path.GetFileNameWithoutExtension(filename).Split('.');
                    string culture = "en";
                    if (parts.Length > 1) culture = parts[1].Trim();

                    dest = Adapa.WinForms.AppUtils.GetAppDataSubfolder("Reports") + "\\" + parts[0] + "." + culture + ".frx";

                    //if files are the same - don't copy
                    if (System.IO.Path.GetFullPath(filename).ToLower().Equals(System.IO.Path.GetFullPath(dest).ToLower()))
                    {
                    }
                    else
                    {
                        // Overwrite is on, so an import replaces a user report with the same name
                        // and culture; when source and destination are one path, compared without
                        // case, the copy is skipped.
                        System.IO.File.Copy(filename, dest, true);
                    }

                    // Runs for each imported file, so every file costs a full audit and cache
                    // rewrite.
                    _Reports.Update();
                    gridReports.RefreshDataSource();
                }
            }
        }

        private string SelectedReportFile()
        {
            // Int32.MinValue is the grid's invalid row handle, meaning no row has focus.
            if (gridView1.FocusedRowHandle == Int32.MinValue) return "";

            ReportCacheItem report = gridView1.GetRow(gridView1.FocusedRowHandle) as ReportCacheItem;

            return report.FileName;
        }

        private ReportCacheItem SelectedReport()
        {
            if (gridView1.FocusedRowHandle == Int32.MinValue) return null;

            return gridView1.GetRow(gridView1.FocusedRowHandle) as ReportCacheItem;
        }

        private bool SelectedReportEditable()
        {
            if (gridView1.FocusedRowHandle == Int32.MinValue) return false;

            ReportCacheItem report = gridView1.GetRow(gridView1.FocusedRowHandle) as ReportCacheItem;

            // A report counts as editable only when its file came from the user Reports folder.
            return report.User;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportAdmin));
            this.labelHeading = new DevExpress.XtraEditors.LabelControl();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gridReports = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelHeading
            // 
            this.labelHeading.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeading.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelHeading, "labelHeading");
            this.labelHeading.Name = "labelHeading";
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gridReports
            // 
            resources.ApplyResources(this.gridReports, "gridReports");
            this.gridReports.MainView = this.gridView1;
            this.gridReports.Name = "gridReports";
            this.gridReports.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.gridReports.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView1.GridControl = this.gridReports;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn5.FieldName = "InUse";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn4.FieldName = "User";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Culture";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "Description";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            // 
            // ucReportAdmin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridReports);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.labelHeading);
            this.Name = "ucReportAdmin";
            ((System.ComponentModel.ISupportInitialize)(this.gridReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
