/*
 * Drives the report selection dialog frmSelectReportDlg against sample data: which templates it
 * lists, ticking, preview and print, the selected-holes flag, the comment box, following the user
 * folder and restoring its bounds. RecordingGenerator wraps the sample generator and logs each
 * call, so tests can assert the exact order of session begin and end, cache clears and data
 * requests. Open shows the dialog with that generator and processes pending messages once. Tick
 * and the double-click test raise the grid's protected handlers by reflection, so the dialog's own
 * event code runs without a real mouse.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Adapa.Utils.IO;
using Galmevo.CommonDesign.BlastContext;
using Galmevo.SPReporting.Classes;
using Galmevo.SPReporting.Forms;
using Xunit;

namespace Galmevo.SPReporting.Tests
{
    /// <summary>
    /// The sample data generator, recording what the dialog asks of it.
    /// </summary>
    public class RecordingGenerator : IReportDataGenerator
    {
        /// <summary>
        /// Every request is logged first and then handed to this generator for the real data.
        /// </summary>
        private readonly ReportSampleDataGenerator _Samples = new ReportSampleDataGenerator();
        /// <summary>
        /// One entry per call: Begin, End, Clear, or the requested source name with " selected"
        /// appended when selectedOnly is true; a null request logs as an empty string.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// The list from the latest data request, kept so a test can check which collections the
        /// dialog holds.
        /// </summary>
        public List<ReportDataCollection> DataList;

        public void BeginReportingSession()
        {
            Calls.Add("Begin");
        }

        public void GetReportDataSources(string sourceReq, List<ReportDataCollection> dataList, bool selectedOnly, object extraData)
        {
            Calls.Add(sourceReq + (selectedOnly ? " selected" : ""));
            DataList = dataList;
            _Samples.GetReportDataSources(sourceReq, dataList, selectedOnly, extraData);
        }

        public void ClearCachedData()
        {
            Calls.Add("Clear");
        }

        public void EndReportingSession()
        {
            Calls.Add("End");
        }

        public string MainWindowBitmapFilename { get; set; }
    }

    public class ReportDialogTests : TestSupport
    {
        private static frmSelectReportDlg Open(RecordingGenerator generator)
        {
            frmSelectReportDlg dialog = new frmSelectReportDlg();
            dialog.DataGenerator = generator;
            dialog.Show();
            // Processes messages queued while showing the dialog before the caller goes on to read
            // its grid.
            Application.DoEvents();
            return dialog;
        }

        private static List<string> Ticked(Control dialog)
        {
            // Row strings begin with the tick state, so a True prefix marks a ticked row and the
            // second field is its name.
            return Rows(dialog).Where(r => r.StartsWith("True|")).Select(r => r.Split('|')[1]).ToList();
        }

        private static void Tick(Control dialog, int row)
        {
            DataGridView grid = Find<DataGridView>(dialog, "dataGridView");
            // OnCellClick is protected, so it is invoked by reflection on column 0, the tick
            // column, raising CellClick as a click there would.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void ListsTheCurrentLanguageWithUserTemplatesFirstAndAllCulturesOnRequest()
        {
            WriteTemplate(UserFolder, "BlastSummary.en.frx", "My summary", "x");
            WriteTemplate(UserFolder, "Loads.de.frx", "Ladung", "x");
            frmSelectReportDlg dialog = Open(new RecordingGenerator());

            // Only English rows show by default, and the user BlastSummary stands in for the
            // bundled one, so one row is left; German Loads joins once all cultures are allowed.
            Assert.Equal(new[] { "False|BlastSummary|en|My summary" }, Rows(dialog));
            Find<CheckBox>(dialog, "chkAllCultures").Checked = true;
            Assert.Equal(new[] { "False|BlastSummary|en|My summary", "False|Loads|de|Ladung" }, Rows(dialog));
        }

        [Fact]
        public void ExecuteWithAFileNameTicksThatTemplateAndAnUnknownNameNothing()
        {
            string loads = WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            RecordingGenerator generator = new RecordingGenerator();
            List<string> ticked = new List<string>();

            // The callback runs when Execute shows the dialog, records its ticked rows and closes
            // it so Execute returns.
            Answer("frmSelectReportDlg", dialog => { ticked.AddRange(Ticked(dialog)); dialog.Close(); });
            frmSelectReportDlg.Execute(null, generator, loads);
            Assert.Equal(new[] { "Loads" }, ticked);
            // Execute brackets the dialog with Begin and End and requests no data when nothing is
            // previewed.
            Assert.Equal(new[] { "Begin", "End" }, generator.Calls);

            ticked.Clear();
            Answer("frmSelectReportDlg", dialog => { ticked.AddRange(Ticked(dialog)); dialog.Close(); });
            // A path matching no listed template ticks nothing.
            frmSelectReportDlg.Execute(null, generator, Path.Combine(UserFolder, "Unknown.en.frx"));
            Assert.Empty(ticked);
        }

        [Fact]
        public void PreviewFetchesEachSourceOnceWithTheCommentAndAsksForAPickWhenNothingIsTicked()
        {
            WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "Loads of [RPTHeader.MineName] [Comment]", "RPTHeader");
            RecordingGenerator generator = new RecordingGenerator();
            frmSelectReportDlg dialog = Open(generator);

            // With nothing ticked, Preview shows one message asking for a pick and requests no
            // data.
            List<string> message = Answer("XtraMessageBox", box => Click(box, "btnOK"));
            Click(dialog, "btnPreview");
            Assert.Contains("Please pick", message.Single());

            Tick(dialog, 0);
            Tick(dialog, 1);
            Find<TextBox>(dialog, "editComment").Text = "Typed comment";
            Click(dialog, "btnPreview");
            // Previewing twice still logs one request per source: RPTHeader, used by both
            // templates, and RPTBlastSummary are each fetched once, so data is kept between
            // previews.
            Click(dialog, "btnPreview");

            Assert.Equal(new[] { "RPTHeader", "RPTBlastSummary" }, generator.Calls);
            // The test waits for the preview form through Pump before reading its pages text.
            Assert.True(Pump(() => OpenForm("PreviewForm") != null));
            string pages = Find<TextBox>(OpenForm("PreviewForm"), "textPages").Text;
            Assert.Contains("Comment: Typed comment", pages);
            // [RPTHeader.MineName] is filled from the sample header and [Comment] from the comment
            // box.
            Assert.Contains("Loads of A hardrock mine", pages);
            // Each previewed template is logged as an analytics event with its name, culture, file
            // name and whether it is a user template.
            Assert.Contains("Analytics event ReportPreviewed Name=Loads Culture=en Filename=Loads.en.frx IsCustom=True", File.ReadAllText(LogFile.FileName));
        }

        [Fact]
        public void PrintPrintsTheTickedTemplatesWithTheComment()
        {
            frmSelectReportDlg dialog = Open(new RecordingGenerator());
            Tick(dialog, 0);
            Find<TextBox>(dialog, "editComment").Text = "Printed comment";

            // The print dialog is answered with the printer Desk printer and one copy.
            AnswerPrint("Desk printer", 1);
            Click(dialog, "btnPrint");

            Assert.Contains("Comment: Printed comment", Printed().Single());
            Assert.Contains("Analytics event ReportPrinted Name=BlastSummary", File.ReadAllText(LogFile.FileName));
        }

        [Fact]
        public void SelectedHolesOnlyClearsTheCacheAndFetchesAgainWithTheFlag()
        {
            RecordingGenerator generator = new RecordingGenerator();
            frmSelectReportDlg dialog = Open(generator);
            Tick(dialog, 0);
            Click(dialog, "btnPreview");

            Find<CheckBox>(dialog, "chkSelected").Checked = true;
            Click(dialog, "btnPreview");

            // Ticking Selected clears the generator's cache, then both sources are fetched again
            // with selectedOnly set.
            Assert.Equal(new[] { "RPTHeader", "RPTBlastSummary", "Clear", "RPTHeader selected", "RPTBlastSummary selected" }, generator.Calls);
            // The data list holds one collection per source after the second fetch, not the old
            // ones as well.
            Assert.Equal(new[] { "RPTHeader", "RPTBlastSummary" }, generator.DataList.Select(d => d.Name));
        }

        [Fact]
        public void CopyCommentTakesTheCurrentBlastComment()
        {
            // The blast comment lives on the shared context, and the button replaces whatever was
            // typed.
            Context.BlastHeader.Comment = "North wall, second shot";
            frmSelectReportDlg dialog = Open(new RecordingGenerator());
            Find<TextBox>(dialog, "editComment").Text = "typed";

            Click(dialog, "btnCopyComment");

            Assert.Equal("North wall, second shot", Find<TextBox>(dialog, "editComment").Text);
        }

        [Fact]
        public void DoubleClickOnARowTogglesItsTick()
        {
            frmSelectReportDlg dialog = Open(new RecordingGenerator());
            DataGridView grid = Find<DataGridView>(dialog, "dataGridView");
            // The point five pixels inside the cell at column 2, row 0 makes the double-click hit
            // the first row.
            Rectangle cell = grid.GetCellDisplayRectangle(2, 0, false);
            MethodInfo doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

            // OnMouseDoubleClick is protected on Control and is invoked by reflection; the first
            // double-click ticks the row and the second unticks it.
            doubleClick.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0) });
            Assert.Equal(new[] { "BlastSummary" }, Ticked(dialog));
            doubleClick.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0) });
            Assert.Empty(Ticked(dialog));
            // A point near the grid's bottom-left corner, below its only row, toggles nothing.
            doubleClick.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, grid.Height - 5, 0) });
            Assert.Empty(Ticked(dialog));
        }

        [Fact]
        public void TemplatesChangedInTheUserFolderShowWhileOpen()
        {
            frmSelectReportDlg dialog = Open(new RecordingGenerator());

            // The template is written after the dialog is open, so it can only show up through the
            // dialog following the user folder.
            string loads = WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            Assert.True(Pump(() => Rows(dialog).Contains("False|Loads|en|Loads")));
            File.Move(loads, Path.Combine(UserFolder, "Holes.en.frx"));
            // A rename shows the new name with the old description and leaves no Loads row, and a
            // delete leaves only the bundled row.
            Assert.True(Pump(() => Rows(dialog).Contains("False|Holes|en|Loads") && !Rows(dialog).Any(r => r.Contains("|Loads|"))));
            File.Delete(Path.Combine(UserFolder, "Holes.en.frx"));
            Assert.True(Pump(() => Rows(dialog).Count == 1));
        }

        [Fact]
        public void ReopensWhereItWasLeftAndReportsItsViews()
        {
            frmSelectReportDlg dialog = Open(new RecordingGenerator());
            // The bounds set before closing are expected back on the next open, and opening logs
            // an analytics form view.
            dialog.Bounds = new Rectangle(130, 90, 600, 460);
            dialog.Close();

            dialog = Open(new RecordingGenerator());
            Assert.Equal(new Rectangle(130, 90, 600, 460), dialog.Bounds);
            Assert.Contains("Analytics form view frmSelectReportDlg", File.ReadAllText(LogFile.FileName));
        }

        [Fact]
        public void TranslationViewOpensWithoutData()
        {
            frmSelectReportDlg dialog = new frmSelectReportDlg();
            dialog.ShowTranslationView(0);
            WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            // Pump gets a condition that never holds, so it keeps processing messages without
            // stopping early before the check.
            Pump(() => false);

            Assert.True(dialog.Visible);
            // The translation view shows the dialog with no rows, even after a template is written
            // to the user folder.
            Assert.Empty(Rows(dialog));
        }
    }
}
