/*
 * Exercises the report administration page that the options window hosts: its registration through
 * Reporting.Initialize, the grid of bundled and user templates, importing files, deleting user
 * templates and saving In use and Description edits. Each test writes templates into the user
 * folder that TestSupport supplies, hosts a fresh ucReportAdmin and reads the grid back as
 * pipe-joined rows through Rows. Dialogs the page opens are answered through callbacks that Answer
 * registers before the click that opens them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Adapa.WinForms;
using Galmevo.SPReporting.Forms;
using Xunit;

namespace Galmevo.SPReporting.Tests
{
    public class AdminPageTests : TestSupport
    {
        [Fact]
        public void InitializeRegistersTheReportingPageForTheOptionsWindow()
        {
            Reporting.Initialize();

            // Single also checks that Initialize registered exactly one settings module, and
            // Assert.Same requires that module to be the Reporting singleton itself.
            IModuleAppSettings module = AppSettingsMgr.Modules.Single();
            Assert.Same(Reporting.Instance, module);
            // The module offers exactly one page, and its PageName is the key that
            // CreateSettingsPage takes.
            ModuleAppSettingsItem page = module.GetSettingPageNames().Single();
            Assert.Equal("Reporting", page.PageName);
            using (ucReportAdmin admin = (ucReportAdmin)module.CreateSettingsPage(page.PageName))
            {
                Assert.Equal("Reports", admin.GetSettingsCaption());
            }
            // A page name other than the one offered yields null rather than a page.
            Assert.Null(module.CreateSettingsPage("Other"));
        }

        [Fact]
        public void ListsBundledAndUserTemplatesWithTheirColumns()
        {
            // Only one user template is written, and the grid is expected to show it beside the
            // bundled BlastSummary, whose User column reads False.
            WriteTemplate(UserFolder, "Loads.de.frx", "Ladung", "x");

            ucReportAdmin admin = Host(new ucReportAdmin());

            DataGridView grid = Find<DataGridView>(admin, "dataGridView");
            // Headers are compared in on-screen order by sorting on DisplayIndex rather than by
            // position in the Columns collection.
            Assert.Equal(new[] { "In use", "Name", "User", "Culture", "Description" }, grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
            // Each row reads In use|Name|User|Culture|Description, so de comes from the middle
            // part of Loads.de.frx and Ladung is the description passed to WriteTemplate.
            Assert.Equal(new[] { "True|BlastSummary|False|en|Blast summary", "True|Loads|True|de|Ladung" }, Rows(admin));
        }

        [Fact]
        public void ImportCopiesTemplatesIntoTheUserFolderWithTheirCulture()
        {
            // The source is a new randomly named folder under the temp path, outside the user
            // folder, so the import has to copy the files.
            string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string german = WriteTemplate(source, "Blast.de.frx", "Sprengung", "x");
            // This file name has no culture part, and the import is expected to store it as
            // Loads.en.frx.
            string english = WriteTemplate(source, "Loads.frx", "Loads", "x");
            ucReportAdmin admin = Host(new ucReportAdmin());

            Answer("", dialog =>
            {
                // Both paths go into the open dialog's file name box as one string of quoted,
                // space-separated names, which selects several files at once.
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = "\"" + german + "\" \"" + english + "\"";
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Click(admin, "btnImport");

            Assert.True(File.Exists(Path.Combine(UserFolder, "Blast.de.frx")));
            Assert.True(File.Exists(Path.Combine(UserFolder, "Loads.en.frx")));
            Assert.Contains("True|Blast|True|de|Sprengung", Rows(admin));
            Assert.Contains("True|Loads|True|en|Loads", Rows(admin));
        }

        [Fact]
        public void DeleteRemovesAUserTemplateAfterYesAndRefusesABundledOne()
        {
            string loads = WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            ucReportAdmin admin = Host(new ucReportAdmin());
            DevExpress.XtraGrid.Views.Grid.GridView view = Find<DevExpress.XtraGrid.GridControl>(admin, "gridReports").MainView;

            // The queued answers are used in order: OK dismisses the refusal for the bundled row,
            // No declines the first confirmation for Loads and Yes accepts the second.
            Queue<string> buttons = new Queue<string>(new[] { "btnOK", "btnNo", "btnYes" });
            List<string> messages = Answer("XtraMessageBox", box => Click(box, buttons.Dequeue()));
            // Row 0 is the bundled BlastSummary, which the page refuses to delete, showing a
            // single message.
            view.FocusedRowHandle = 0;
            Click(admin, "btnDelete");
            Assert.Contains("cannot be deleted", messages.Single());

            view.FocusedRowHandle = 1;
            Click(admin, "btnDelete");
            Assert.Contains("Loads.en.frx", messages[1]);
            Assert.True(File.Exists(loads));

            Click(admin, "btnDelete");
            Assert.False(File.Exists(loads));
            Assert.Equal(new[] { "True|BlastSummary|False|en|Blast summary" }, Rows(admin));

            // int.MinValue matches no row, and the message count staying at three shows Delete
            // then asks nothing.
            view.FocusedRowHandle = int.MinValue;
            Click(admin, "btnDelete");
            Assert.Equal(3, messages.Count);
        }

        [Fact]
        public void AcceptChangesWritesInUseAndDescriptionForTheReportDialog()
        {
            WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            ucReportAdmin admin = Host(new ucReportAdmin());
            DataGridView grid = Find<DataGridView>(admin, "dataGridView");
            // Column 0 is In use and column 4 is Description, in the order the column test lists
            // them.
            grid.Rows[0].Cells[0].Value = false;
            grid.Rows[1].Cells[4].Value = "Loads by hole";

            bool restart = false;
            Assert.True(admin.AcceptChanges(ref restart));

            Assert.Contains("<InUse>false</InUse>", File.ReadAllText(Path.Combine(UserFolder, "Cache.xml")));
            // A new selection dialog shows only Loads with its new description, since
            // BlastSummary, row 0, is no longer in use.
            frmSelectReportDlg dialog = new frmSelectReportDlg();
            dialog.Show();
            Assert.Equal(new[] { "False|Loads|en|Loads by hole" }, Rows(dialog));
        }
    }
}
