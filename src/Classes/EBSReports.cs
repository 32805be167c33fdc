using System;
using Adapa.Utils;
using Galmevo.CommonDesign;

namespace Galmevo.SPReporting.Classes
{
    #region RPTEBS Report Classes (Data Set classes)

    /// <summary>
    /// Container class required for populating EBS report detonator rows. Each
    /// row describes one logged detonator of the blast.
    /// </summary>
    public class RPTEBSLogger : BaseReportItem
    {
        public int ID { get; set; }
        public string Flag { get; set; }
        public int Seqnum { get; set; }
        public string HoleID { get; set; }
        public string Detpos { get; set; }
        public string Delay { get; set; }
        public string DetID { get; set; }
        public string RowID { get; set; }
        public string LineId
        {
            // Reads RowID rather than parsing HoleID, so a hole with no RowID falls back to line
            // "A" even when its HoleID carries a line prefix.
            get { return GetLineId(HoleID); }
        }
        public int HoleNum
        {
            // Parsed from HoleID on every read, so a HoleID that does not split into a numeric
            // part reports hole number zero.
            get { return GetHoleNum(HoleID); }
        }
        public string Status { get; set; }
        public string Leakage { get; set; }
        public string Incr { get; set; }
        public double Depth { get; set; }
        public string Notes { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double LastCurrent { get; set; }
        public DateTime Timestamp { get; set; }
        public string Drx { get; set; }
        public string DrxID { get; set; }
        public string BoosterID { get; set; }
        public int DeckNum { get; set; }
        public int DetPosition { get; set; }
        /// <summary>
        /// Casts the stored int straight to InitPointPosition, so a value with no matching member
        /// prints as its number rather than a name.
        /// </summary>
        public string DetPositionStr { get { return ((InitPointPosition)DetPosition).ToString(); } }
        public int ChargeNum { get; set; }
        public string ExceptionComment { get; set; }
        public string ExceptionReason { get; set; }

        /// <summary>
        /// Default constructor provided as a part of the base implementation, not
        /// used for much else.
        /// </summary>
        public RPTEBSLogger()
        {
        }

        /// <summary>
        /// Constructor to create an entire object. Mainly used when logger
        /// data and initpoint data are successfully fetched from the database.
        /// </summary>
        /// <param name="id">ID from Loggerdet_t</param>
        /// <param name="flag">Flag indicating special OK states</param>
        /// <param name="seqnum">Sequence number of initiation</param>
        /// <param name="holeid">HoleID of hole associated with detonator</param>
        /// <param name="detpos">Position of detonator it is not electronic</param>
        /// <param name="delay">Delay of detonator</param>
        /// <param name="detid">Detonator ID of detonator</param>
        /// <param name="rowid">RowID of hole associated with detonator</param>
        /// <param name="status">Status, or error message from the firing process</param>
        /// <param name="leakage">Leakage in ohms from the loggers test electronics</param>
        /// <param name="incr">Intercharge resistance. Not used any more.</param>
        /// <param name="depth">Depth of initiation from collar</param>
        /// <param name="latitude">GPS latitude of detonator location</param>
        /// <param name="longitude">GPS longitude of detonator location</param>
        /// <param name="lastCurrent">Last in series current measured before boom</param>
        /// <param name="timestamp">Timestamp of status change</param>
        public RPTEBSLogger(int id, string flag, int seqnum, string holeid, string detpos, 
            double delay, string detid, string rowid, string status, string leakage, 
            string incr, double depth, double latitude, double longitude, double lastCurrent,
            DateTime timestamp)
        {
            ID = id;
            Flag = flag;
            Seqnum = seqnum;
            HoleID = holeid;
            Detpos = detpos;
            // Delay is stored as text already formatted for display; a negative delay becomes an
            // empty string and the decimal count follows the current sub-millisecond setting.
            Delay = DisplayDelay(delay);
            DetID = detid;
            RowID = rowid;
            Status = status;
            Leakage = leakage;
            Incr = incr;
            Depth = depth;
            // Longitude and Latitude are assigned in swapped order here, which does not matter
            // because each goes to its own property.
            Longitude = longitude;
            Latitude = latitude;
            LastCurrent = lastCurrent;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Returns the line id for the hole, taken from the RowID.
        /// </summary>
        /// <param name="id">HoleID of hole</param>
        /// <returns>RowID, or "A" if no RowID is set</returns>
        private string GetLineId(string id)
        {
            // The id argument is ignored; the line id comes only from RowID.
            if (!string.IsNullOrEmpty(RowID))
                return RowID;

            // Null and empty RowID both give "A", so rows without a line still group under one
            // line on the report.
            return "A";
        }

        /// <summary>
        /// Returns the hole number for the hole from the holeid.
        /// </summary>
        /// <param name="id">HoleID of hole</param>
        /// <returns>Hole number or zero if not valid</returns>
        private int GetHoleNum(string id)
        {
            // holeid in format LINEID-HOLENUM
            string line, num, ext;
            // The number part of SplitHoleID is parsed, so sample id "AA-105" gives hole 105.
            BaseHole.SplitHoleID(id, out line, out num, out ext);
            int holeNum;
            // TryParse leaves holeNum at zero on failure, but the explicit return below keeps the
            // zero result clear for null or non-numeric parts.
            if (int.TryParse(num, out holeNum))
                return holeNum;
            return 0;
        }

        /// <summary>
        /// Returns how many detonator reports are included in the report.
        /// </summary>
        /// <returns>50</returns>
        public override int SampleSize()
        {
            // Fifty sample rows are enough to make the preview run past one page of detonator
            // rows.
            return 50;
        }

        /// <summary>
        /// Sample data for unit testing, with seq being used to generate
        /// slightly different results each time if possible.
        /// </summary>
        /// <param name="seq">Seed value to vary the data generated</param>
        public override void SamplePopulate(int seq)
        {
            ID = seq;
            Flag = "Not programmed";
            Seqnum = seq;
            // Offsetting by 100 keeps every sample hole number three digits wide, so seq 7 gives
            // "AA-107".
            HoleID = "AA-" + (100 + seq).ToString();
            Detpos = "9";
            // The sample values are set near the widest expected text so the preview shows whether
            // columns are wide enough.
            Delay = "15999.0";
            DetID = "#1234CDEF";
            RowID = "AAAAAA";
            Status = "Not required";
            Leakage = "100.0";
            Incr = "-15999";
            Depth = 999.9;
        }

        /// <summary>
        /// Shared by callers that hold a delay as a double; returns an empty string for any
        /// negative delay so unset delays print blank.
        /// </summary>
        public static string DisplayDelay(double delay)
        {
            // Zero is not negative, so a delay of 0 prints as "0" or "0.0" rather than blank.
            if (delay < 0) return "";
            // Reads global blast context, so the output for the same delay can change when the
            // sub-millisecond timing setting changes. For example, 15.46 gives "15.5" with the
            // setting on and "15" with it off.
            if (Galmevo.CommonDesign.BlastContext.Context.SPDesignData.AllowSubMSTiming)
                return delay.ToString("F1");
            else
                return delay.ToString("F0");
        }
    }

    /// <summary>
    /// Container class required for populating EBS report headers. Each
    /// header is specific for each logger and border and are unique for each
    /// blast. Similar to RPTHeader, however details below are specific for EBS.
    /// </summary>
    public class RPTEBSLoggerHeader : BaseReportItem
    {
        public string LoggerID { get; set; }
        public string LoggerSerial { get; set; }
        public string Mode { get; set; }
        public string Descr1 { get; set; }
        public string Descr2 { get; set; }
        public int NumDets { get; set; }
        public int NumLogDets { get; set; }
        public int MissingDets { get; set; }
        public string Fired { get; set; }
        public double Current { get; set; }
        public string Firmware { get; set; }
        public double HarnessLen { get; set; }

        /// <summary>
        /// Default constructor provided as a part of the base implementation, not
        /// used for much else.
        /// </summary>
        public RPTEBSLoggerHeader()
        {
        }

        /// <summary>
        /// Every value is copied as given; nothing checks that NumLogDets plus MissingDets matches
        /// NumDets.
        /// </summary>
        public RPTEBSLoggerHeader(string loggerid, string loggerserial, string mode, string descr1, string descr2, int numdets, int numlogdets, int missingdets, string fired, double current, string firmware, double harnessLen)
        {
            LoggerID = loggerid;
            LoggerSerial = loggerserial;
            Mode = mode;
            Descr1 = descr1;
            Descr2 = descr2;
            NumDets = numdets;
            NumLogDets = numlogdets;
            MissingDets = missingdets;
            Fired = fired;
            Current = current;
            Firmware = firmware;
            HarnessLen = harnessLen;
        }

        /// <summary>
        /// Returns how many header records are included in the report.
        /// </summary>
        /// <returns>1</returns>
        public override int SampleSize()
        {
            // One header per logger, so a single sample record is enough for previewing the
            // layout.
            return 1;
        }

        /// <summary>
        /// Sample data for unit testing, with seq being used to generate
        /// slightly different results each time if possible.
        /// </summary>
        /// <param name="seq">Seed value to vary the data generated</param>
        public override void SamplePopulate(int seq)
        {
            LoggerID = "Logger 1";
            LoggerSerial = "#1234";
            Mode = "SHOTPlus-i mode";
            Descr1 = "Line 1 16 chars";
            Descr2 = "Line 2 16 chars";
            // 255 fills each count column at three digits in the preview.
            NumDets = 255;
            NumLogDets = 255;
            MissingDets = 255;
            Fired = "Yes";
            Current = 99.99;
            Firmware = "12.34";
            HarnessLen = 999.9;
        }
    }

    /// <summary>
    /// Container class required for populating the EBS blaster status text,
    /// holding the raw upload output of the blaster for the blast.
    /// </summary>
    public class RPTEBSBlasterStatus :BaseReportItem
    {
        public string Status { get; set; }

        /// <summary>
        /// Default constructor provided as a part of the base implementation, not
        /// used for much else.
        /// </summary>
        public RPTEBSBlasterStatus()
        {
        }

        /// <summary>
        /// Status holds the full multi-line upload text, including line breaks, and is printed as
        /// given.
        /// </summary>
        public RPTEBSBlasterStatus(string status)
        {
            Status = status;
        }

        /// <summary>
        /// Returns how many status records are included in the report.
        /// </summary>
        /// <returns>1</returns>
        public override int SampleSize()
        {
            return 1;
        }

        /// <summary>
        /// Sample data for unit testing, with seq being used to generate
        /// slightly different results each time if possible.
        /// </summary>
        /// <param name="seq">Seed value to vary the data generated</param>
        public override void SamplePopulate(int seq)
        {
            // The sample holds two complete upload blocks, one logger report and one blaster
            // report, each wrapped in start and finish markers, so the preview shows how a long
            // fixed-width text block flows across pages.
            Status = "<Started upload>\r\n\r\n\r\n               Logger Report i-kon LOGGER SN: 000830  Version: 3.12\r\n\r\n\r\n" +
                "LOGGER ID: 1    MODE: SHOTPlus-i        DETS logged:  93   DETS planned:  90\r\n" +
                "POS  DET  DET-ID  - ms -  STATUS             ROW  HOLE  DET  FLAG               \r\n" +
                "--------------------------------------------------------------------------------\r\n" +
                "  1    1  69EF40     892  Det programmed     C       13   1  \r\n" +
                "  2    2  77475C     820  Det programmed     C       13   2  \r\n" +
                "  3    3  69EF3D     828  Det programmed     C       12   1  \r\n" +
                "  4    4  774693     756  Det programmed     C       12   2  \r\n" +
                "  5    5  69EF58     780  Det programmed     C       11   1  \r\n" +
                "  6    6  7746C6     708  Det programmed     C       11   2  \r\n" +
                "  7    7  69EF91     732  Det programmed     C       10   1  \r\n" +
                "  8    8  7747CE     660  Det programmed     C       10   2  \r\n" +
                "  9    9  69EF94     684  Det programmed     C        9   1  \r\n" +
                " 10   10  7747F5     612  Det programmed     C        9   2  \r\n" +
                " 11   11  69EF49     636  Det programmed     C        8   1  \r\n" +
                " 12   12  7747A4     564  Det programmed     C        8   2  \r\n" +
                " 13   13  69EF67     588  Det programmed     C        7   1  \r\n" +
                " 14   14  7747B9     516  Det programmed     C        7   2  \r\n" +
                " 15   15  69EF7F     540  Det programmed     C        6   1  \r\n" +
                " 16   16  77462D     468  Det programmed     C        6   2  \r\n" +
                " 17   17  69F04E     492  Det programmed     C        5   1  \r\n" +
                " 18   18  774687     420  Det programmed     C        5   2  \r\n" +
                " 19   19  69EFB5     444  Det programmed     C        4   1  \r\n" +
                " 20   20  7745A9     372  Det programmed     C        4   2  \r\n" +
                " 21   21  69EF9A     396  Det programmed     C        3   1  \r\n" +
                " 22   22  774612     324  Det programmed     C        3   2  \r\n" +
                " 23   23  69F06C     284  Det programmed     C        2   1  \r\n" +
                " 24   24  77465A     212  Det programmed     C        2   2  \r\n" +
                " 25   25  69F03C     332  Det programmed     C        1   1  \r\n" +
                " 26   26  774648     260  Det programmed     C        1   2  \r\n" +
                " 27   27  69F072     348  Det programmed     X        1   1  \r\n" +
                " 28   28  7746A5     276  Det programmed     X        1   2  \r\n" +
                " 29   29  69F099     244  Det programmed     B        1   1  \r\n" +
                " 30   30  69EFDC     252  Det programmed     B        2   1  \r\n" +
                " 31   31  774678     180  Det programmed     B        2   2  \r\n" +
                " 32   32  69EFD6     268  Det programmed     B        3   1  \r\n" +
                " 33   33  774588     196  Det programmed     B        3   2  \r\n" +
                " 34   34  69F042     380  Det programmed     B        4   1  \r\n" +
                " 35   35  7745A3     308  Det programmed     B        4   2  \r\n" +
                " 36   36  69F030     428  Det programmed     B        5   1  \r\n" +
                " 37   37  77458B     356  Det programmed     B        5   2  \r\n" +
                " 38   38  69F027     476  Det programmed     B        6   1  \r\n" +
                " 39   39  7747C5     404  Det programmed     B        6   2  \r\n" +
                " 40   40  69F060     524  Det programmed     B        7   1  \r\n" +
                " 41   41  774780     452  Det programmed     B        7   2  \r\n" +
                " 42   42  69EF5B     572  Det programmed     B        8   1  \r\n" +
                " 43   43  7747BF     500  Det programmed     B        8   2  \r\n" +
                " 44   44  69EF46     620  Det programmed     B        9   1  \r\n" +
                " 45   45  774786     548  Det programmed     B        9   2  \r\n" +
                " 46   46  69EF43     668  Det programmed     B       10   1  \r\n" +
                " 47   47  7747B3     596  Det programmed     B       10   2  \r\n" +
                " 48   48  69EF52     716  Det programmed     B       11   1  \r\n" +
                " 49   49  774789     644  Det programmed     B       11   2  \r\n" +
                " 50   50  69EEFE     764  Det programmed     B       12   1  \r\n" +
                " 51   51  774738     692  Det programmed     B       12   2  \r\n" +
                " 52   52  69EF6D     812  Det programmed     B       13   1  \r\n" +
                " 53   53  7746AE     740  Det programmed     B       13   2  \r\n" +
                " 54   54  69EF5E     860  Det programmed     B       14   1  \r\n" +
                " 55   55  7746B1     788  Det programmed     B       14   2  \r\n" +
                " 56   56  69EF13     796  Det programmed     A       15   1  \r\n" +
                " 57   57  774696     724  Det programmed     A       15   2  \r\n" +
                " 58   58  69EF6A     748  Det programmed     A       14   1  \r\n" +
                " 59   59  774765     676  Det programmed     A       14   2  \r\n" +
                " 60   60  69EF34     700  Det programmed     A       13   1  \r\n" +
                " 61   61  7747D1     628  Det programmed     A       13   2  \r\n" +
                " 62   62  69EF37     652  Det programmed     A       12   1  \r\n" +
                " 63   63  7747F8     580  Det programmed     A       12   2  \r\n" +
                " 64   64  69EF4F     604  Det programmed     A       11   1  \r\n" +
                " 65   65  774792     532  Det programmed     A       11   2  \r\n" +
                " 66   66  69EF10     556  Det programmed     A       10   1  \r\n" +
                " 67   67  77478C     484  Det programmed     A       10   2  \r\n" +
                " 68   68  69F045     508  Det programmed     A        9   1  \r\n" +
                " 69   69  774783     436  Det programmed     A        9   2  \r\n" +
                " 70   70  69F009     460  Det programmed     A        8   1  \r\n" +
                " 71   71  77477A     388  Det programmed     A        8   2  \r\n" +
                " 72   72  69EFFD     412  Det programmed     A        7   1  \r\n" +
                " 73   73  7747CB     340  Det programmed     A        7   2  \r\n" +
                " 74   74  69F033     364  Det programmed     A        6   1  \r\n" +
                " 75   75  7747F2     292  Det programmed     A        6   2  \r\n" +
                " 76   76  69EFBB     236  Det programmed     A        5   1  \r\n" +
                " 77   77  774624     164  Det programmed     A        5   2  \r\n" +
                " 78   78  69EFAF     204  Det programmed     A        4   1  \r\n" +
                " 79   79  69EFE8     204  Det programmed     A        4   2  \r\n" +
                " 80   80  7745A0     132  Det programmed     A        4   3  \r\n" +
                " 81   81  774627     132  Det programmed     A        4   4  \r\n" +
                " 82   82  69F081     172  Det programmed     A        3   1  \r\n" +
                " 83   83  69F003     172  Det programmed     A        3   0  Extra det       \r\n" +
                " 84   84  77467B     100  Det programmed     A        3   2  \r\n" +
                " 85   85  774645     100  Det programmed     A        3   0  Extra det       \r\n" +
                " 86   86  69F006     188  Det programmed     A        2   1  \r\n" +
                " 87   87  69F069     188  Det programmed     A        2   2  \r\n" +
                " 88   88  69F03F     188  Det programmed     A        2   0  Extra det       \r\n" +
                " 89   89  7745EE     116  Det programmed     A        2   3  \r\n" +
                " 90   90  774666     116  Det programmed     A        2   4  \r\n" +
                " 91   91  69F078     220  Det programmed     A        1   1  \r\n" +
                " 92   92  774690     148  Det programmed     A        1   2  \r\n" +
                " 93   93  69F0B4     228  Det programmed     X        2   1  \r\n" +
                "\r\n** fired  **   *CCCAF*\r\nCurrent:  0 mA\r\n\r\nby GALMEVO Mining Services\r\n\r\n\r\n\r\n<Finished Upload>\r\n" +
                "<Started upload>\r\n\r\n\r\n            Blast Report i-kon BLASTER 2400R SN: 00005  Version: 3.04\r\n\r\n\r\n\r\n" +
                "Fired: 04.May 10  pm 12:06:38\r\n\r\n" +
                "SURBB SN: 00005\r\nSURBB Version: 3.04\r\nGlobal Programming: OFF\r\n\r\n" +
                "Radio communication \r\nOperation Frequency: 410.82500 MHz\r\nPower: 1000 mWatt  \r\nRX/TX:  100 %\r\n\r\n\r\n\r\n" +
                "Loggers:  1   Total dets:   93\r\n\r\n" +
                "LOGGER ID:  1    DETS:  93     ERRORS:   0     Current:  0 mA     SN: 00830     Version: 3.12\r\n\r\n" +
                "by GALMEVO Mining Services\r\n\r\n\r\n\r\n<Finished Upload>";
        }
    }

    /// <summary>
    /// Each instance is one logger's field test row, with two leakage tests, timings and error
    /// counts, plus a firing current.
    /// </summary>
    public class RPTEBSFieldReport : BaseReportItem
    {
        public string LoggerId { get; set; }
        public int DesignDets { get; set; }
        public double Harness { get; set; }
        public int ActualDets { get; set; }
        public double Leakage2 { get; set; }
        public string Time2 { get; set; }
        public int Errors2 { get; set; }
        public double Leakage1 { get; set; }
        public string Time1 { get; set; }
        public int Errors1 { get; set; }
        public double Current { get; set; }
        public int Errors3 { get; set; }
        public string DesignDetsStr { get; set; }
        public int ID { get; set; }
        public double LeadInWireLength { get; set; }

        public RPTEBSFieldReport()
        {
        }

        /// <summary>
        /// The parameter order is not the property order; callers must pass the error and leakage
        /// values in exactly this sequence or the values land in the wrong columns.
        /// </summary>
        public RPTEBSFieldReport(int errors3, double current, string time2, int errors2, double leakage2, string time1, 
            int errors1, double leakage1, int actualdets, string loggerid, int designdets, double harness, int id, double leadinwirelen, string designDetsStr)
        {
            Errors3 = errors3;
            Current = current;
            Time2 = time2;
            Errors2 = errors2;
            Leakage2 = leakage2;
            Time1 = time1;
            Errors1 = errors1;
            Leakage1 = leakage1;
            ActualDets = actualdets;
            LoggerId = loggerid;
            DesignDets = designdets;
            Harness = harness;
            ID = id;
            LeadInWireLength = leadinwirelen;
            DesignDetsStr = designDetsStr;
        }

        /// <summary>
        /// Used before any testing has been done; the test, current and error fields keep their
        /// defaults of zero or null.
        /// </summary>
        public RPTEBSFieldReport(string loggerid, int designdets, double harness, int id, double leadinwirelen)
        {
            LoggerId = loggerid;
            DesignDets = designdets;
            Harness = harness;
            ID = id;
            LeadInWireLength = leadinwirelen;
        }

        public override int SampleSize()
        {
            // Eight sample rows give the preview several loggers without filling more than a page.
            return 8;
        }

        public override void SamplePopulate(int seq)
        {
            Errors3 = 999;
            Current = 10.23;
            Time2 = "10.01";
            Errors2 = 999;
            Leakage2 = 99.992;
            Time1 = "12:23";
            Errors1 = 999;
            Leakage1 = 999.9;
            ActualDets = 255;
            // Seq makes each sample logger id distinct, so seq 3 gives "L3".
            LoggerId = "L" + seq;
            DesignDets = 255;
            Harness = 999.9;
            ID = seq;
            LeadInWireLength = 999.9;
            // The sample text is set so the preview shows the layout when the design detonator
            // count is replaced by text.
            DesignDetsStr = "Not in Use";
        }
    }

    #endregion
}
