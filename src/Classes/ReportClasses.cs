using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Adapa.WinForms;
using Adapa.Utils;

namespace Galmevo.SPReporting.Classes
{
    #region RPTHeader Report Classes (Data Set classes)

    /// <summary>
    /// Container class required for populating report headers. Each
    /// header is specific for each blast.
    /// </summary>
    [ReportDataSet]
    public class RPTHeader : BaseReportItem
    {
        /// <summary>
        /// Many of the string fields below are sized to about 50 characters, which the sample data
        /// below fills to check report column widths.
        /// </summary>
        public string Title { get; set; }
        public string Author { get; set; }
        public string Description { get; set; }
        public string Filename { get; set; }
        public string FileVersion { get; set; }
        public string AppName { get; set; }
        public int Revision { get; set; }
        public string MineName { get; set; }
        public string Location { get; set; }
        public string Customer { get; set; }
        public string Comment { get; set; }
        public string ProfileComment { get; set; }
        public string Shotfirer { get; set; }
        public string Surveyor { get; set; }
        public string Boretracker { get; set; }
        public string BlastType { get; set; }
        public string RockType { get; set; }
        public string OrderNumber { get; set; }
        public string LengthUnit { get; set; }
        public string DepthUnit { get; set; }
        public string DiameterUnit { get; set; }
        public string DeckWeightUnit { get; set; }
        public string ProductWeightUnit { get; set; }
        public string TemperatureUnit { get; set; }
        public string AreaUnit { get; set; }
        public string VolumeUnit { get; set; }
        public string BulkWeightUnit { get; set; }
        public string PPVUnit { get; set; }
        public string AirblastUnit { get; set; }
        /// <summary>
        /// Nullable so a blast that has not been fired prints blank instead of a default date.
        /// </summary>
        public DateTime? FiringTime { get; set; }
        public string BlastTime { get; set; }
        public string BlastDate { get; set; }
        /// <summary>
        /// The images are held by reference and are not disposed by this class.
        /// </summary>
        public Image MainLogo { get; set; }
        public Image SubLogo { get; set; }
        public double RockDensity { get; set; }
        public Image ProgramLogo { get; set; }
        /// <summary>
        /// Nullable, like FiringTime, so a missing survey or boretrack time can be left blank.
        /// </summary>
        public DateTime? SurveyTime { get; set; }
        public DateTime? BoretrakTime { get; set; }
        public string Descriptor1 { get; set; }
        public string Descriptor2 { get; set; }

        /// <summary>
        /// Default constructor provided as a part of the base implementation, not
        /// used for much else.
        /// </summary>
        public RPTHeader()
        {
        }

        /// <summary>
        /// Constructor to create an entire object. Mainly used when design data
        /// and blast data are successfully fetch from the database.
        /// </summary>
        public RPTHeader(string title, string author, string description, string filename, string fileVersion, string appName, int revision, string mineName, string location, string customer, string comment, string profileComment, string shotfirer, string surveyor, string boretracker, string blastType, string rockType, string orderNumber, string lengthUnit, string depthUnit, string diameterUnit, string deckWeightUnit, string productWeightUnit, string temperatureUnit, string areaUnit, string volumeUnit, string bulkWeightUnit, string pPVUnit, string airblastUnit, DateTime? firingTime, string blastDate, string blastTime, Image mainLogo, Image subLogo, double rockDensity, Image programLogo, DateTime? surveyTime, DateTime? boretrakTime, string descriptor1, string descriptor2)
        {
            // Every argument is stored as given with no checks; nulls are allowed and show as
            // blank fields.
            Title = title;
            Author = author;
            Description = description;
            Filename = filename;
            FileVersion = fileVersion;
            AppName = appName;
            Revision = revision;
            MineName = mineName;
            Location = location;
            Customer = customer;
            Comment = comment;
            ProfileComment = profileComment;
            Shotfirer = shotfirer;
            Surveyor = surveyor;
            Boretracker = boretracker;
            BlastType = blastType;
            RockType = rockType;
            OrderNumber = orderNumber;
            LengthUnit = lengthUnit;
            DepthUnit = depthUnit;
            DiameterUnit = diameterUnit;
            DeckWeightUnit = deckWeightUnit;
            ProductWeightUnit = productWeightUnit;
            TemperatureUnit = temperatureUnit;
            AreaUnit = areaUnit;
            VolumeUnit = volumeUnit;
            BulkWeightUnit = bulkWeightUnit;
            PPVUnit = pPVUnit;
            AirblastUnit = airblastUnit;
            FiringTime = firingTime;
            // BlastTime and BlastDate come in date-then-time order in the parameter list but are
            // assigned here in the reverse order; each still reaches its own property.
            BlastTime = blastTime;
            BlastDate = blastDate;
            MainLogo = mainLogo;
            SubLogo = subLogo;
            RockDensity = rockDensity;
            ProgramLogo = programLogo;
            SurveyTime = surveyTime;
            BoretrakTime = boretrakTime;
            Descriptor1 = descriptor1;
            Descriptor2 = descriptor2;
        }

        /// <summary>
        /// Returns how many header records are included in the report.
        /// </summary>
        /// <returns>1</returns>
        public override int SampleSize()
        {
            // One header per blast, so the preview needs a single record.
            return 1;
        }

        /// <summary>
        /// Sample data for unit testing, with seq being used to generate
        /// slightly different results each time if possible.
        /// </summary>
        /// <param name="seq">Seed value to vary the data generated</param>
        public override void SamplePopulate(int seq)
        {
            // Sample strings are built to reach the length of each field, so the preview shows
            // whether the layout clips or wraps long text.
            Title = "A title of length 50 characaters which is the max.";
            Author = "Mr Test Van Author";
            // Uses embedded newlines to test a three-line description box.
            Description = "A test three line comment description\nLine 2\nLine 3";
            Filename = @"C:\Testing folder\...\Testfile.spf";
            FileVersion = "5.0.22";
            AppName = "SHOTPlus-i pro beta";
            Revision = 5;
            Customer = "Northfield Quarries";
            MineName = "A hardrock mine which a 50 character name fills...";
            Location = "A location within the mine which can be 50 chars..";
            Comment = "A sample comment filed entry. aaaaaaaaaaaaaaaaaaaaaaaa This entry is about 100 characters in length.";
            ProfileComment = "A sample profile comment filed entry. aaaaaaaaaaaaaaaa This entry is about 100 characters in length.";
            Shotfirer = "Mr Test Shotfirer";
            BlastType = "BlastType a sample 50 character field with padding";
            RockType = "Rock type a sample 50 character field with padding";
            OrderNumber = "Order 123456789";
            LengthUnit = "ft";
            DepthUnit = "ft";
            DiameterUnit = "in";
            DeckWeightUnit = "lb";
            ProductWeightUnit = "lb";
            TemperatureUnit = "°F";
            AreaUnit = "yd²";
            VolumeUnit = "yd³";
            BulkWeightUnit = "tonne";
            PPVUnit = "ins/s";
            AirblastUnit = "dB";
            // DateTime.Now makes the preview date change on each run, while BlastDate and
            // BlastTime stay fixed strings.
            FiringTime = DateTime.Now;
            BlastTime = "12:01";
            BlastDate = "1/1/2010";
            // The logo files must sit in a Reports folder beside the executable, or the Bitmap
            // constructor throws and the preview fails. The Bitmap keeps the file locked for as
            // long as the image is alive.
            MainLogo = new Bitmap(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports", "Oricalogo.jpg"));
            SubLogo = new Bitmap(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports", "SubLogo.jpg"));
            RockDensity = 2.3;
            ProgramLogo = new Bitmap(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports", "ProgramLogo.jpg"));
        }
    }

    /// <summary>
    /// Container class required for populating report
    /// -It contains images of the main windows and is passed to the global
    ///  report generator
    /// </summary>
    [ReportDataSet]
    public class RPTImages : BaseReportItem
    {
        /// <summary>
        /// Each image is a snapshot of a window taken at report time; any of them may be null if it
        /// was not captured.
        /// </summary>
        public Image MainWindow { get; set; }
        public Image InitSysWindow { get; set; }
        public Image WaterWindow { get; set; }
        public Image CurrentWindow { get; set; }
        /// <summary>
        /// Default constructor provided as part of base implementation, as
        /// blast report images are dynamic (unlike detonator images).
        /// </summary>
        public RPTImages()
        {
        }

        /// <summary>
        /// Constructor for populating the report with an image of the main window.
        /// </summary>
        /// <param name="mainWindow">Image of the main window</param>
        public RPTImages(Image mainWindow)
        {
            // Only the main window is set; the other window images stay null.
            MainWindow = mainWindow;
        }

        /// <summary>
        /// Sample data for unit testing, with seq being used to generate slightly 
        /// different results each time if possible.
        /// </summary>
        /// <param name="seq">Seed value to vary the data generated</param>
        public override void SamplePopulate(int seq)
        {

            // A logo file stands in for the window capture in the preview; it needs the same
            // Reports folder beside the executable and throws if the file is absent.
            MainWindow = new Bitmap(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Reports", "Oricalogo.jpg"));
        }
        /// <summary>
        /// Returns how many report images are included in the report.
        /// </summary>
        /// <returns>1</returns>
        public override int SampleSize() { return 1; }
    }

    #endregion
}
