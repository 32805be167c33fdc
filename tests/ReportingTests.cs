/*
 * Tests the Reporting singleton's entry points for previewing, printing and designing reports, the
 * logger, status and field reports, template lookup across folders and cultures, report parameters
 * and the report engine's language. Data comes from ReportSampleDataGenerator through SampleData,
 * which asks for every set, or Sample, which asks for one set by its row type's name. Previews are
 * read from the preview form's title and pages box and the form is then closed, while prints are
 * read through Printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Adapa.Utils.IO;
using Adapa.WinForms;
using Galmevo.SPReporting.Classes;
using Xunit;

namespace Galmevo.SPReporting.Tests
{
    public class ReportingTests : TestSupport
    {
        private static List<ReportDataCollection> SampleData()
        {
            List<ReportDataCollection> data = new List<ReportDataCollection>();
            // A null request fills the list with every sample data set.
            new ReportSampleDataGenerator().GetReportDataSources(null, data, false, null);
            return data;
        }

        private static List<T> Sample<T>()
        {
            List<ReportDataCollection> data = new List<ReportDataCollection>();
            // The request is the row type's name, such as RPTHeader, and Single requires exactly
            // one collection back.
            new ReportSampleDataGenerator().GetReportDataSources(typeof(T).Name, data, false, null);
            return (List<T>)data.Single().Data;
        }

        private static string Preview()
        {
            Assert.True(Pump(() => OpenForm("PreviewForm") != null));
            Form preview = OpenForm("PreviewForm");
            // Title and page text are joined so callers can check either, and the form is closed
            // so a later OpenForm does not find it again.
            string text = preview.Text + "\n" + Find<TextBox>(preview, "textPages").Text;
            preview.Close();
            return text;
        }

        private static void PrintLogger(string reportName)
        {
            Reporting.Instance.PrintLoggerReport(Sample<RPTHeader>()[0], Sample<RPTEBSLoggerHeader>()[0], Sample<RPTEBSLogger>(), reportName);
        }

        private static string Normal(string path)
        {
            // Backslashes become forward slashes before GetFullPath so paths written either way
            // compare equal, while the empty string that means no file found stays empty.
            return path == "" ? "" : Path.GetFullPath(path.Replace('\\', '/'));
        }

        [Fact]
        public void PreviewAndPrintOneTemplateByNameAndCultureOrSayItIsMissing()
        {
            Reporting.Instance.PreviewReport(SampleData(), "BlastSummary", "en");
            Assert.Contains("Holes: 999  Blasthole length: 99.9 m", Preview());

            AnswerPrint("Desk printer", 1);
            Reporting.Instance.PrintReport(SampleData(), "BlastSummary", "en");
            Assert.Contains("Mine: A hardrock mine", Printed().Single());

            List<string> message = Answer("XtraMessageBox", box => Click(box, "btnOK"));
            // There is no German BlastSummary, so previewing it shows one error titled Report
            // error that names the template.
            Reporting.Instance.PreviewReport(SampleData(), "BlastSummary", "de");
            Assert.Equal("Report error|The report file for \"BlastSummary\" is missing.", message.Single());
        }

        [Fact]
        public void SeveralTemplatesMakeOnePreviewOrPrintJobAndAMissingOneStopsIt()
        {
            WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "Loads for [RPTHeader.Customer]", "RPTHeader");

            // Each entry is name.culture, and both templates go into one preview, one page each.
            Reporting.Instance.PreviewReports(SampleData(), new List<string> { "BlastSummary.en", "Loads.en" });
            string pages = Preview();
            Assert.Contains("--- Page 1 ---", pages);
            Assert.Contains("--- Page 2 ---\r\nLoads for Northfield Quarries", pages);

            AnswerPrint("Desk printer", 1);
            Reporting.Instance.PrintReports(SampleData(), new List<string> { "BlastSummary.en", "Loads.en" });
            Assert.Contains("Loads for Northfield Quarries", Printed().Single());

            List<string> message = Answer("XtraMessageBox", box => Click(box, "btnOK"));
            // A template that cannot be found partway through the list stops the whole job: one
            // message, and no preview form even after pumping.
            Reporting.Instance.PreviewReports(SampleData(), new List<string> { "BlastSummary.en", "Missing.en", "Loads.en" });
            Assert.Contains("is missing", message.Single());
            Pump(() => OpenForm("PreviewForm") != null);
            Assert.Null(OpenForm("PreviewForm"));
        }

        [Fact]
        public void DesignerOpensWithTheDataAndSavesIntoTheUserFolder()
        {
            // The current directory is saved here and put back in finally.
            string cwd = Environment.CurrentDirectory;
            try
            {
                string template = Path.Combine(ProgramFolder, "BlastSummary.en.frx");
                // Calling DesignReport twice for the same file is part of the check: the test
                // still finds a designer and later sees a single save dialog.
                Reporting.Instance.DesignReport(SampleData(), template, true, true);
                Reporting.Instance.DesignReport(SampleData(), template, true, true);
                Assert.True(Pump(() => OpenForm("DesignerForm") != null));
                Form designer = OpenForm("DesignerForm");
                Assert.Contains(template, designer.Text);
                Assert.Contains("RPTBlastSummary", Find<Label>(designer, "labelData").Text);
                TextBox text = Find<TextBox>(designer, "textTemplate");
                text.Text = text.Text.Replace("Blast summary", "Blast summary, edited");

                // The save dialog is matched by an empty name and confirmed with its Save button.
                List<string> saveDialogs = Answer("", save => save.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick());
                Click(designer, "btnSave");

                Assert.Single(saveDialogs);
                // The template came from the program folder, yet the edited copy lands under the
                // same name in the user folder, and a new cache reads the edited description from
                // it.
                Assert.Contains("Blast summary, edited", File.ReadAllText(Path.Combine(UserFolder, "BlastSummary.en.frx")));
                Assert.Equal("Blast summary, edited", new ReportCache("en").Reports.Single().Description);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void DesignerRefusesAMissingFileAndAFileThatIsNotATemplate()
        {
            string notTemplate = Path.Combine(UserFolder, "Notes.en.frx");
            File.WriteAllText(notTemplate, "<Notes/>");

            List<string> messages = Answer("XtraMessageBox", box => Click(box, "btnOK"));
            // A path that does not exist and a file whose XML is not a template each give one
            // message, in call order, and no designer opens.
            Reporting.Instance.DesignReport(SampleData(), Path.Combine(UserFolder, "None.en.frx"), true, true);
            Reporting.Instance.DesignReport(SampleData(), notTemplate, true, true);

            Assert.Contains("None.en.frx\" is missing", messages[0]);
            Assert.Contains("Notes.en.frx\" is not a report template", messages[1]);
            Assert.Null(OpenForm("DesignerForm"));
        }

        [Fact]
        public void LoggerReportShowsAndPrintsAskingForThePrinterOnlyOnTheFirstPrint()
        {
            Reporting.Instance.ShowLoggerReport(Sample<RPTHeader>()[0], Sample<RPTEBSLoggerHeader>()[0], Sample<RPTEBSLogger>(), "EBSLogger");
            Assert.Contains("49 line AAAAAA hole 149 det #1234CDEF", Preview());

            // Printer and two copies are answered once; the second print reuses them, so one print
            // dialog is counted while both prints show Desk printer and two copies.
            List<string> dialogs = AnswerPrint("Desk printer", 2);
            PrintLogger("EBSLogger");
            PrintLogger("EBSLogger");
            // Pumping gives a second print dialog the chance to appear before the count is
            // checked.
            Pump(() => dialogs.Count > 1);

            Assert.Single(dialogs);
            Assert.Equal(2, Printed().Count);
            Assert.All(Printed(), p => Assert.StartsWith("Printer: Desk printer" + Environment.NewLine + "Copies: 2", p));

            // After ClearPrintSettings the next print asks for a printer again.
            Reporting.Instance.ClearPrintSettings();
            PrintLogger("EBSLogger");
            Assert.Equal(2, dialogs.Count);

            List<string> message = Answer("XtraMessageBox", box => Click(box, "btnOK"));
            // An unknown logger template name gives one error message naming it.
            PrintLogger("NoLogger");
            Assert.Contains("\"NoLogger\" is missing", message.Single());
        }

        [Fact]
        public void CancelledLoggerPrintAsksAgainOnTheNextPrint()
        {
            // Cancelling the print dialog stores no printer, so the second print asks again and
            // nothing is printed either time.
            List<string> dialogs = Answer("PrintDialog", dialog => Click(dialog, "btnCancel"));
            PrintLogger("EBSLogger");
            PrintLogger("EBSLogger");

            Assert.Equal(2, dialogs.Count);
            Assert.Empty(Printed());
        }

        [Fact]
        public void StatusAndFieldReportsShowTheirRows()
        {
            // The status and field reports are both read back through the preview form.
            Reporting.Instance.PrintStatusReport(Sample<RPTHeader>()[0], Sample<RPTEBSBlasterStatus>(), "EBSStatus");
            Assert.Contains("Blast Report i-kon BLASTER 2400R", Preview());

            Reporting.Instance.PrintFieldReport(Sample<RPTHeader>()[0], Sample<RPTEBSFieldReport>(), "EBSField");
            Assert.Contains("Logger L7 detonators 255 of 255", Preview());
        }

        [Fact]
        public void TemplateLookupTakesUserThenFixedThenBundledFoldersEachLanguageFirst()
        {
            // The second argument picks the language: false looks for the program culture, here
            // German, and true for English. Within a language, the user folder wins over
            // FixedReports beside the executable, which wins over the program folder, with no
            // fallback to the other language.
            SetCulture("de");
            string fixedFolder = Path.Combine(AppUtils.ExePath(), "FixedReports");
            string bundledGerman = WriteTemplate(ProgramFolder, "EBSLogger.de.frx", "", "");
            try
            {
                Assert.Equal(Normal(bundledGerman), Normal(Reporting.Instance.GetReportFileName("EBSLogger", false)));
                // FixedReports holds the English logger template, so the English lookup finds it
                // there.
                Assert.Equal(Path.Combine(fixedFolder, "EBSLogger.en.frx"), Normal(Reporting.Instance.GetReportFileName("EBSLogger", true)));
                string fixedGerman = WriteTemplate(fixedFolder, "EBSLogger.de.frx", "", "");
                try
                {
                    Assert.Equal(fixedGerman, Normal(Reporting.Instance.GetReportFileName("EBSLogger", false)));
                    string userEnglish = WriteTemplate(UserFolder, "EBSLogger.en.frx", "", "");
                    // An English user copy does not change the German lookup.
                    Assert.Equal(fixedGerman, Normal(Reporting.Instance.GetReportFileName("EBSLogger", false)));
                    Assert.Equal(userEnglish, Normal(Reporting.Instance.GetReportFileName("EBSLogger", true)));
                    string userGerman = WriteTemplate(UserFolder, "EBSLogger.de.frx", "", "");
                    Assert.Equal(userGerman, Normal(Reporting.Instance.GetReportFileName("EBSLogger", false)));
                }
                finally
                {
                    // Files written into FixedReports and the program folder are deleted in
                    // finally so later tests see the shipped set.
                    File.Delete(fixedGerman);
                }
                Assert.Equal(Path.Combine(ProgramFolder, "BlastSummary.en.frx"), Normal(Reporting.Instance.GetReportFileName("BlastSummary", true)));
                // There is no German BlastSummary anywhere, so the German lookup returns an empty
                // string.
                Assert.Equal("", Reporting.Instance.GetReportFileName("BlastSummary", false));
            }
            finally
            {
                File.Delete(bundledGerman);
            }
        }

        [Fact]
        public void UnitsAndTheFirstNonEmptyHeaderBecomeParameters()
        {
            WriteTemplate(UserFolder, "Params.en.frx", "", "[Title] by [Author], [LengthUnit] [PPVUnit] [AirblastUnit]");
            // The first RPTHeader collection is empty, so the parameters come from the second one
            // and the third is ignored.
            List<ReportDataCollection> data = new List<ReportDataCollection>
            {
                new ReportDataCollection("RPTHeader", new List<RPTHeader>()),
                new ReportDataCollection("RPTHeader", new List<RPTHeader> { new RPTHeader { Title = "First", Author = "Ann" } }),
                new ReportDataCollection("RPTHeader", new List<RPTHeader> { new RPTHeader { Title = "Second", Author = "Bob" } })
            };

            Reporting.Instance.PreviewReport(data, "Params", "en");

            // Title and Author come from that header, and the three unit parameters resolve to m,
            // mm/s and dB.
            Assert.Contains("First by Ann, m mm/s dB", Preview());
        }

        [Fact]
        public void ReportEngineLanguageFollowsTheProgram()
        {
            string locale = Path.Combine(AppUtils.ExePath(), "FixedReports", "German.frl");
            // A locale file named German.frl is placed in FixedReports for this test and deleted
            // in finally.
            File.WriteAllText(locale, "<Locale Name=\"German\"/>");
            try
            {
                SetCulture("en");
                // With the program in English, localizing leaves the engine's locale something
                // other than German.
                Reporting.Instance.LocalizeReports();
                Assert.NotEqual("German", FastReport.Utils.Res.LocaleName);

                SetCulture("de");
                // With the program culture switched to German, a preview is enough to load the
                // German locale, and the preview title then begins with Preview - German.
                Reporting.Instance.PreviewReport(SampleData(), "BlastSummary", "en");
                Assert.Equal("German", FastReport.Utils.Res.LocaleName);
                Assert.StartsWith("Preview - German", Preview());
            }
            finally
            {
                File.Delete(locale);
            }
        }
    }
}
