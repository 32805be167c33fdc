/*
 * Holds plain data classes derived from BaseReportItem, one per kind of report row, such as
 * monitoring points, survey stations and their raw readings, intercepts, hole decks, initiators,
 * consumption, deck loadings, dip and measurement history, loading errors, histograms, as-loaded
 * totals and fragmentation. Every class overrides SampleSize to return a fixed count, and most
 * override SamplePopulate(seq) to fill the instance with canned values, some of which vary with
 * seq. RPTSurveyStation and RPTBlastFragmentation own child lists, which their SamplePopulate
 * fills by creating children and calling each child's SamplePopulate in a loop. Some sample units
 * come from UnitsMgr.UnitStr.
 */
using System;
using System.Collections.Generic;
using Adapa.Utils;
using Galmevo.SPReporting.Classes;
using Galmevo.Utils;

namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// Holds a station name and three readings for one monitoring point. The constructors do no
    /// range or null checks, so any double or a null name is stored as given.
    /// </summary>
    public class RPTMonitorPoint : BaseReportItem
    {
        // data members.
        public string StationName { get; set; }
        public double PPV { get; set; }
        public double AirBlast { get; set; }
        public double Distance { get; set; }

        // constructor.
        public RPTMonitorPoint()
        { }

        /// <summary>
        /// Copies the four arguments straight into the properties, in the same order as the
        /// parameters.
        /// </summary>
        public RPTMonitorPoint(string stationName, double ppv, double airblast, double distance)
        {
            StationName = stationName;
            PPV = ppv;
            AirBlast = airblast;
            Distance = distance;
        }

        /// <summary>
        /// Ignores seq, so every sample item gets the same four values: MonStation1, 4.2, 67 and
        /// 124.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            StationName = "MonStation1";
            PPV = 4.2;
            AirBlast = 67;
            Distance = 124;
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// A monitoring block event.
    /// </summary>
    public class RPTMonitorPointActual : BaseReportItem
    {
        // data members.
        public string StationName { get; set; }
        /// <summary>
        /// Carries the same four values as RPTMonitorPoint plus NoTrigger. The two classes are
        /// separate, so a change to one is not reflected in the other.
        /// </summary>
        public double PPV { get; set; }
        public double AirBlast { get; set; }
        public double Distance { get; set; }
        public bool NoTrigger { get; set; }

        // constructor.
        public RPTMonitorPointActual()
        { }

        /// <summary>
        /// Sets all five properties, including NoTrigger, which the parameterless constructor
        /// leaves false.
        /// </summary>
        public RPTMonitorPointActual(string stationName, double ppv, double airblast, double distance, bool noTrigger)
        {
            StationName = stationName;
            PPV = ppv;
            AirBlast = airblast;
            Distance = distance;
            NoTrigger = noTrigger;
        }

        /// <summary>
        /// Ignores seq and never touches NoTrigger, so a freshly built sample reports false there.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            StationName = "MonStation1";
            PPV = 4.2;
            AirBlast = 67;
            Distance = 124;
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// A Survey Station.
    /// </summary>
    [ReportDataSet]
    public class RPTSurveyStation : BaseReportItem
    {
        // data members.
        public string StationName { get; set; }
        public int StationID { get; set; }
        public int DummyStationIndex { get; set; }
        public int RecNum { get; set; }
        public string InstrumentType { get; set; }
        public string DateCode { get; set; }
        public int FaceCode { get; set; }
        public double Height1 { get; set; }
        public double Height2 { get; set; }
        public double Height3 { get; set; }
        public double InstHeight { get; set; }
        public double Correction { get; set; }
        public double SurveyStEast { get; set; }
        public double SurveyStNorth { get; set; }
        public double SurveyStElevation { get; set; }
        /// <summary>
        /// Created with the instance, so RawData is never null even before SamplePopulate runs.
        /// </summary>
        private List<RPTSurveyStationRaw> _RawData = new List<RPTSurveyStationRaw>();
        /// <summary>
        /// Get-only and returns the same list object each time. Callers can add or remove readings
        /// but cannot swap in another list.
        /// </summary>
        public List<RPTSurveyStationRaw> RawData
        {
            get { return _RawData; }
        }

        // constructor.
        public RPTSurveyStation()
        { }

        // constructor.
        public RPTSurveyStation(string stationName, int stationID, int dummyStationIndex, int recNum,
                                string instrumentType, string dateCode, int faceCode, double height1,
                                double height2, double height3, double instHeight, double correction,
                                double surveyStEast, double surveyStNorth, double surveyStElevation)
        {
            StationName = stationName;
            StationID = stationID;
            DummyStationIndex = dummyStationIndex;
            RecNum = recNum;
            InstrumentType = instrumentType;
            DateCode = dateCode;
            FaceCode = faceCode;
            Height1 = height1;
            Height2 = height2;
            Height3 = height3;
            InstHeight = instHeight;
            Correction = correction;
            SurveyStEast = surveyStEast;
            SurveyStNorth = surveyStNorth;
            SurveyStElevation = surveyStElevation;
        }
        /// <summary>
        /// Derives the identifiers from seq and then builds five child readings. For seq 1 it gives
        /// StationID 51, DummyStationIndex 2 and RecNum 1.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            StationName = "stationName";
            StationID = 50 + seq;
            DummyStationIndex = seq + 1;
            RecNum = seq;
            InstrumentType = "Pulsar";
            DateCode = "010203";
            FaceCode = 1;
            Height1 = 1;
            Height2 = 0;
            Height3 = 1.5d;
            InstHeight = 1.5d;
            Correction = 0;
            SurveyStEast = 1000;
            SurveyStNorth = 1010;
            SurveyStElevation = 100;

            // Starts at 1, so the children are numbered 1 to 5, while the loop index 0 to 4 is
            // what feeds each child's own SamplePopulate.
            int readingNumber = 1;
            for (var i = 0; i < 5; i++)
            {
                RPTSurveyStationRaw raw = new RPTSurveyStationRaw();
                raw.SamplePopulate(i);
                // These assignments must come after raw.SamplePopulate, because that call sets
                // StationID to 1 and ReadingID and RecNum to i. Done the other way round, the
                // parent's values would be lost.
                raw.StationID = StationID;
                raw.ReadingID = readingNumber;
                raw.RecNum = readingNumber;
                readingNumber++;
                // Appends without clearing first, so calling SamplePopulate twice on one station
                // leaves ten readings in RawData.
                _RawData.Add(raw);
            }
        }

        public override int SampleSize()
        {
            return 2;
        }
    }

    /// <summary>
    /// A Survey Station Raw Reading.
    /// </summary>
    public class RPTSurveyStationRaw : BaseReportItem
    {
        // data members.
        public string StationName;
        public int StationID { get; set; }
        public int ReadingID { get; set; }
        public int RecNum { get; set; }
        public int Profile { get; set; }
        public double HorAngle { get; set; }
        public double VerAngle { get; set; }
        public double Range { get; set; }
        public double Easting { get; set; }
        public double Northing { get; set; }
        public double Elevation { get; set; }

        // constructor.
        public RPTSurveyStationRaw()
        { }

        /// <summary>
        /// Most values are offset by seq. For seq 3 it gives HorAngle 103, Range 123, Easting 997
        /// and Northing 1003. StationID is always 1 here unless a parent overwrites it afterwards.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            StationName = "stationName";
            StationID = 1;
            ReadingID = seq;
            RecNum = seq;
            Profile = 51;
            HorAngle = 100 + seq;
            VerAngle = 0;
            Range = 120 + seq;
            Easting = 1000 - seq;
            Northing = 1000 + seq;
            Elevation = 100;
        }

        public override int SampleSize()
        {
            return 10;
        }
    }

    /// <summary>
    /// Stores up to twelve name and depth pairs as fixed numbered properties, so holding more pairs
    /// means adding another property pair and filling it everywhere the others are set.
    /// </summary>
    [ReportDataSet]
    public class RPTIntercept : BaseReportItem
    {
        // data members.
        public int BaselineIndex { get; set; }
        public int RowIndex { get; set; }
        public string HoleID { get; set; }
        public string RowID { get; set; }
        public string Name1 { get; set; }
        public double Depth1 { get; set; }
        public string Name2 { get; set; }
        public double Depth2 { get; set; }
        public string Name3 { get; set; }
        public double Depth3 { get; set; }
        public string Name4 { get; set; }
        public double Depth4 { get; set; }
        public string Name5 { get; set; }
        public double Depth5 { get; set; }
        public string Name6 { get; set; }
        public double Depth6 { get; set; }
        public string Name7 { get; set; }
        public double Depth7 { get; set; }
        public string Name8 { get; set; }
        public double Depth8 { get; set; }
        public string Name9 { get; set; }
        public double Depth9 { get; set; }
        public string Name10 { get; set; }
        public double Depth10 { get; set; }
        public string Name11 { get; set; }
        public double Depth11 { get; set; }
        public string Name12 { get; set; }
        public double Depth12 { get; set; }

        // constructor.
        public RPTIntercept()
        { }

        // populate the sample data.
        public override void SamplePopulate(int seq)
        {
            // RowIndex is not set here and stays 0 on a fresh instance. The sample depths are
            // -1000 for pairs 1 to 3, rise from 9.9 to 49.9 in steps of 10 for pairs 4 to 8, and
            // are 1000 for pairs 9 to 12.
            BaselineIndex = 0;
            RowID = "ABCD";
            HoleID = "ABCD1234";
            Name1 = "Intercept1";
            Depth1 = -1000;
            Name2 = "Intercept2";
            Depth2 = -1000;
            Name3 = "Intercept3";
            Depth3 = -1000;
            Name4 = "Intercept4";
            Depth4 = 9.9;
            Name5 = "Intercept5";
            Depth5 = 19.9;
            Name6 = "Intercept6";
            Depth6 = 29.9;
            Name7 = "Intercept7";
            Depth7 = 39.9;
            Name8 = "Intercept8";
            Depth8 = 49.9;
            Name9 = "Intercept9";
            Depth9 = 1000;
            Name10 = "Intercept10";
            Depth10 = 1000;
            Name11 = "Intercept11";
            Depth11 = 1000;
            Name12 = "Intercept12";
            Depth12 = 1000;
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// Declares no members of its own. Its SamplePopulate does nothing, so a sample item carries
    /// only whatever state BaseReportItem holds.
    /// </summary>
    public class RPTEBSLeadins : BaseReportItem
    {
        public override void SamplePopulate(int seq)
        {
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// Has no members of its own, and its sample item is left exactly as constructed.
    /// </summary>
    public class RPTEBSDetonator : BaseReportItem
    {
        public override void SamplePopulate(int seq)
        {
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// A Hole Deck.
    /// </summary>
    public class RPTHoleDeck : BaseReportItem
    {
        // data members.
        public int DeckNumber { get; set; }
        public string ProductName { get; set; }
        public double Amount { get; set; }
        public string AmountUnit { get; set; }
        public double AltAmount { get; set; }
        public string AltAmountUnit { get; set; }
        public double Length { get; set; }
        public double Horizon { get; set; }
        public string LengthUnit { get; set; }
        public double Tamping { get; set; }
        public double Tolerance { get; set; }
        public double WeightTolerance { get; set; }
        /// <summary>
        /// This is the only nullable member. Neither constructor nor SamplePopulate assigns it, so
        /// it stays null unless a caller sets it.
        /// </summary>
        public double? MaxWeight { get; set; }
        public double DipHorizon { get; set; }
        public double DipWeight { get; set; }
        public string DipProduct { get; set; }
        public bool IsStemming { get; set; }
        public bool IsPillow { get; set; }
        public bool IsPackaged { get; set; }
        public double Density { get; set; }

        // constructor.
        public RPTHoleDeck()
        { }

        // constructor.
        public RPTHoleDeck(int deckNumber, string productName, double amount, string amountUnit,
                           double length, double horizon, double tamping)
        {
            // Sets only seven members. LengthUnit, AltAmount, AltAmountUnit, the tolerances, the
            // dip fields, Density and the three flags keep their defaults.
            DeckNumber = deckNumber;
            ProductName = productName;
            Amount = amount;
            AmountUnit = amountUnit;
            Length = length;
            Horizon = horizon;
            Tamping = tamping;
        }

        /// <summary>
        /// Deck numbers count down from seq, so the five samples are decks 5, 4, 3, 2 and 1. Seq 0
        /// is always a stemming deck, and the remaining decks cycle on seq % 3.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            DeckNumber = 5 - seq;
            // The first sample is handled apart from the cycle. Without this branch, seq 0 would
            // fall into case 0 and come out as a packaged deck.
            if (seq == 0)
            {
                ProductName = "Stemming";
                Amount = 10;
                AmountUnit = UnitsMgr.UnitStr(UnitType.Mass);
                LengthUnit = UnitsMgr.UnitStr(UnitType.Length);
                Length = 3.4;
                Horizon = 0;
                Tamping = 1;
                IsStemming = true;
            }
            else
            {
                LengthUnit = UnitsMgr.UnitStr(UnitType.Length);
                // For seq 1 to 4 the cycle gives Stemming, Fortan 12, Packaged and then Stemming
                // again. Flags that a case does not set keep their previous values.
                switch (seq % 3)
                {
                    case 0:
                        ProductName = "Packaged";
                        Amount = 999;
                        AmountUnit = UnitsMgr.UnitStr(UnitType.Units);
                        Length = 999.9;
                        Horizon = 999.9;
                        Tamping = 1;
                        IsPackaged = true;
                        break;
                    case 1:
                        ProductName = "Stemming";
                        Amount = 9999.9;
                        AmountUnit = UnitsMgr.UnitStr(UnitType.Volume);
                        Length = 99.9;
                        Horizon = 99.9;
                        Tamping = 0.1;
                        Amount = 999.9;
                        IsStemming = true;
                        break;
                    case 2:
                        ProductName = "Fortan 12";
                        Amount = 99.9;
                        AmountUnit = UnitsMgr.UnitStr(UnitType.Density);
                        Length = 10.2;
                        Horizon = 2.4;
                        Tamping = 1;
                        break;
                }
            }
            // The dip fields copy Horizon, ProductName and Amount as they stand after the branch,
            // so these lines must stay below it. For seq 1 DipWeight becomes 999.9 and DipProduct
            // becomes Stemming.
            Tolerance = 0.1;
            DipHorizon = Horizon;
            DipProduct = ProductName;
            DipWeight = Amount;

            // The d suffix forces floating division. For seq 3 this gives 1.3, whereas integer seq
            // / 10 would give 0 for every seq below 10 and leave Density at 1.
            Density = 1 + (seq / 10d);
        }

        public override int SampleSize()
        {
            return 5;
        }
    }

    /// <summary>
    /// A Deck's initiator.
    /// </summary>
    public class RPTInitiator : BaseReportItem
    {
        // data members.
        public int LoadOrder { get; set; }
        public string ProductName { get; set; }
        public string Primer { get; set; }
        public double Depth { get; set; }

        // constructor.
        public RPTInitiator()
        { }

        /// <summary>
        /// Copies the four arguments in order. Note that the parameter names differ from the
        /// properties: product feeds ProductName and loadorder feeds LoadOrder.
        /// </summary>
        public RPTInitiator(int loadorder, string product, string primer, double depth)
        {
            LoadOrder = loadorder;
            ProductName = product;
            Primer = primer;
            Depth = depth;
        }

        /// <summary>
        /// Fills nothing, so all three samples keep their defaults: LoadOrder 0, null strings and
        /// Depth 0.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
        }

        public override int SampleSize()
        {
            return 3;
        }
    }

    /// <summary>
    /// A Deck's initiator.
    /// </summary>
    [ReportDataSet]
    public class RPTActualInitiator : BaseReportItem
    {
        // data members.
        public string HoleID { get; set; }
        public string ProductName { get; set; }
        public string PackName { get; set; }
        public string Abbreviation { get; set; }
        public double Depth { get; set; }
        public string InitiatorType { get; set; }

        // constructor.
        public RPTActualInitiator()
        { }

        public override int SampleSize()
        {
            return 5;
        }
    }

    /// <summary>
    /// Has no members of its own, and SamplePopulate leaves the sample untouched.
    /// </summary>
    public class RPTExplosiveProduct : BaseReportItem
    {
        public override void SamplePopulate(int seq)
        {
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// Like RPTExplosiveProduct, this holds no data, and its single sample is left as constructed.
    /// </summary>
    public class RPTInitiatorProduct : BaseReportItem
    {
        public override void SamplePopulate(int seq)
        {
        }

        public override int SampleSize()
        {
            return 1;
        }
    }

    /// <summary>
    /// A consumption summary entry.
    /// </summary>
    [ReportDataSet]
    public class RPTConsumption : BaseReportItem
    {
        // data members.
        public string ItemType { get; set; }
        public string ItemSubType { get; set; }
        public string Name { get; set; }
        public bool ExplTag { get; set; }
        public bool InitTag { get; set; }
        public bool DrillTag { get; set; }
        public bool StemmingTag { get; set; }
        public double AmountDesign { get; set; }                // always in base units (kg, m).
        public double AmountDesignAlt { get; set; }             // always in alt units.
        public double CostDesign { get; set; }
        /// <summary>
        /// These are the actual-side counterparts of the design amount and cost. The samples set
        /// them to 0 throughout.
        /// </summary>
        public double AmountActual { get; set; }
        public double AmountActualAlt { get; set; }
        public double CostActual { get; set; }
        public string UNClass { get; set; }
        public string SAPCode { get; set; }
        public string Unit { get; set; }
        public string AltUnit { get; set; }

        // constructor.
        public RPTConsumption()
        { }

        // constructor.
        public RPTConsumption(string itemType, string itemSubType, string name, bool explTag, bool initTag, bool drillTag,
                              double amountDesign, double costDesign, double amountActual, double costActual, string unit)
        {
            // Leaves AmountDesignAlt, AmountActualAlt, StemmingTag, UNClass, SAPCode and AltUnit
            // at their defaults, so callers must set those separately if they need them.
            ItemType = itemType;
            ItemSubType = itemSubType;
            Name = name;
            ExplTag = explTag;
            InitTag = initTag;
            DrillTag = drillTag;
            AmountActual = amountActual;
            CostActual = costActual;
            AmountDesign = amountDesign;
            CostDesign = costDesign;
            Unit = unit;
        }

        public override string ToString()
        {
            // Joins three fields with commas, for example "EXPL, BULK, ANFO" for sample 0. A null
            // field appears as an empty string.
            return $"{ItemType}, {ItemSubType}, {Name}";
        }

        public override int SampleSize()
        {
            return 5;
        }

        public override void SamplePopulate(int seq)
        {
            // The cases match the exact values 0 to 4, in step with SampleSize 5. Any other seq
            // leaves every property as it was.
            switch (seq)
            {
                case 0:     // Explosive
                    ItemType = "EXPL";
                    ItemSubType = "BULK";
                    Name = "ANFO";
                    ExplTag = true;
                    InitTag = false;
                    DrillTag = false;
                    AmountActual = 0;
                    AmountActualAlt = 0;
                    CostActual = 0;
                    AmountDesign = 12345;
                    AmountDesignAlt = 12345;
                    CostDesign = 12345.6;
                    SAPCode = "BANFO";
                    UNClass = "1.1D";
                    Unit = "kg";
                    AltUnit = "kg";
                    break;
                case 1:     // Initiator
                    ItemType = "IS";
                    ItemSubType = "PRIMER";
                    Name = "PENTEX";
                    ExplTag = false;
                    InitTag = true;
                    DrillTag = false;
                    AmountActual = 0;
                    AmountActualAlt = 0;
                    CostActual = 0;
                    AmountDesign = 12345;
                    AmountDesignAlt = 12345;
                    CostDesign = 12345.6;
                    SAPCode = "BANFO";
                    UNClass = "1.1D";
                    Unit = "kg";
                    AltUnit = "kg";
                    break;
                case 2:     // Drilling
                    ItemType = "Drilling";
                    ItemSubType = "DRILL";
                    Name = "Generic 45mm";
                    ExplTag = false;
                    InitTag = false;
                    DrillTag = true;
                    AmountActual = 0;
                    AmountActualAlt = 0;
                    CostActual = 0;
                    AmountDesign = 145;
                    AmountDesignAlt = 145;
                    CostDesign = 12345.6;
                    SAPCode = "BANFO";
                    UNClass = "1.1D";
                    Unit = "m";
                    AltUnit = "m";
                    break;
                case 3:
                    ItemType = "IS";
                    ItemSubType = "WIRE";
                    Name = "Harness wire";
                    ExplTag = false;
                    InitTag = true;
                    DrillTag = false;
                    AmountActual = 0;
                    AmountActualAlt = 0;
                    CostActual = 0;
                    AmountDesign = 1345;
                    AmountDesignAlt = 1345;
                    CostDesign = 12345.6;
                    SAPCode = "BANFO";
                    UNClass = "1.1D";
                    Unit = "m";
                    AltUnit = "m";
                    break;
                case 4:
                    ItemType = "IS";
                    ItemSubType = "SURF";
                    Name = "Exel #1";
                    ExplTag = false;
                    InitTag = true;
                    DrillTag = false;
                    AmountActual = 0;
                    AmountActualAlt = 0;
                    CostActual = 0;
                    AmountDesign = 15;
                    AmountDesignAlt = 15;
                    CostDesign = 12345.6;
                    SAPCode = "BANFO";
                    UNClass = "1.1D";
                    Unit = "item";
                    AltUnit = "item";
                    break;
            }
        }
    }

    /// <summary>
    /// A holes deck loadings.
    /// </summary>
    [ReportDataSet]
    public class RPTDeckLoading : BaseReportItem
    {
        // data members.
        public int BaselineIndex { get; set; }
        public int RowIndex { get; set; }
        public string RowID { get; set; }
        public string HoleID { get; set; }
        public int DeckNumber { get; set; }
        public string ProductName { get; set; }
        public string AmountUnit { get; set; }
        public string SAPCode { get; set; }
        public string UNClass { get; set; }

        /// <summary>
        /// These give the start and end of the deck. The sample sets them to 0 and 10 while setting
        /// Length to 15, so Length is not computed from them.
        /// </summary>
        public double DeckStart { get; set; }
        public double DeckEnd { get; set; }
        public double Amount { get; set; }
        public double Length { get; set; }
        public double RWEE { get; set; }
        public bool Bulk { get; set; }
        public bool Packaged { get; set; }
        public bool Stemming { get; set; }
        public bool AirDeck { get; set; }

        // constructor.
        public RPTDeckLoading()
        { }

        // constructor.
        public RPTDeckLoading(int baselineIndex, int rowIndex, string rowID, string holeID, int deckNumber,
                              string productName, string amountUnit, string sAPCode, string uNClass, double deckStart,
                              double deckEnd, double amount, double rwee, double length, bool bulk,
                              bool packaged, bool stemming, bool airDeck)
        {
            // In the constructor, the rwee parameter comes before length, which is the reverse of
            // the property order. Positional callers must pass them in that order.
            BaselineIndex = baselineIndex;
            RowIndex = rowIndex;
            RowID = rowID;
            HoleID = holeID;
            DeckNumber = deckNumber;
            ProductName = productName;
            AmountUnit = amountUnit;
            SAPCode = sAPCode;
            UNClass = uNClass;
            DeckStart = deckStart;
            DeckEnd = deckEnd;
            Amount = amount;
            RWEE = rwee;
            Length = length;
            Bulk = bulk;
            Packaged = packaged;
            Stemming = stemming;
            AirDeck = airDeck;
        }

        public override int SampleSize()
        {
            return 10;
        }

        /// <summary>
        /// Builds ten rows spread over two row IDs, five hole IDs and three products. For seq 7 it
        /// gives RowID A, HoleID "2", DeckNumber 1 and Packaged A.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            // Seq 0 to 5 gives row B and seq 6 to 9 gives row A, so row B gets six entries and row
            // A gets four.
            if (seq > 5)
                RowID = "A";
            else
                RowID = "B";

            BaselineIndex = -1;
            RowIndex = -1;
            // Hole IDs repeat every five items. Seq 2 and seq 7 both give "2" but land in
            // different rows.
            HoleID = (seq % 5).ToString();
            DeckNumber = seq % 3;

            // The product follows seq % 3, the same value used for DeckNumber, so deck 0 is always
            // ANFO, deck 1 is Packaged A and deck 2 is Energan.
            switch (seq % 3)
            {
                case 0:
                    ProductName = "ANFO";
                    Bulk = true;
                    Packaged = false;
                    break;
                case 1:
                    ProductName = "Packaged A";
                    Bulk = false;
                    Packaged = true;
                    break;
                case 2:
                    ProductName = "Energan";
                    Bulk = true;
                    Packaged = false;
                    break;
            }

            // The unit label comes from UnitsMgr at populate time rather than from a fixed string.
            AmountUnit = UnitsMgr.UnitStr(UnitType.Density);
            SAPCode = "BEXPL";
            UNClass = "UN 1.1";

            DeckStart = 0;
            DeckEnd = 10;
            Amount = 12.5;
            RWEE = 100;
            Length = 15;

            Stemming = false;
            AirDeck = false;
        }
    }

    /// <summary>
    /// A hole dip history event.
    /// </summary>
    [ReportDataSet]
    public class RPTDipHistory : BaseReportItem
    {
        // data members.
        public int HoleIndex { get; set; }
        public string HoleID { get; set; }
        public string MeasType { get; set; }
        public DateTime MeasTime { get; set; }
        public string SetBy { get; set; }

        public bool AsBoolean { get; set; }
        public string AsString { get; set; }
        public double AsDouble { get; set; }
        public int AsInteger { get; set; }
        public int DeckNumber { get; set; }
        public int InitNumber { get; set; }

        // constructor.
        public RPTDipHistory()
        {
            // Sets -1 as the initial value for these two numbers. SamplePopulate only changes
            // DeckNumber, and only for cases 6 and 7, so the other samples keep -1 and InitNumber
            // never changes.
            DeckNumber = -1;
            InitNumber = -1;
        }

        public override int SampleSize()
        {
            return 32;
        }

        public override void SamplePopulate(int seq)
        {
            // Splits the 32 samples into four holes, A0 to A3, with eight measurement types each,
            // chosen by seq % 8.
            HoleIndex = seq / 8;
            HoleID = "A" + HoleIndex.ToString();
            switch (seq % 8)
            {
                case 0:
                    MeasType = "depth";
                    AsDouble = 12.3;
                    break;
                case 1:
                    MeasType = "wetState";
                    AsInteger = 0;
                    break;
                case 2:
                    MeasType = "depthToWater";
                    // Falls with seq: seq 2 gives 11.1, seq 10 gives 10.3, seq 18 gives 9.5 and
                    // seq 26 gives 8.7.
                    AsDouble = 11.3 - (seq * 0.1);
                    break;
                case 3:
                    MeasType = "wetSide";
                    AsDouble = 11.5;
                    break;
                case 4:
                    MeasType = "temperature";
                    AsDouble = 28.1;
                    break;
                case 5:
                    MeasType = "comment";
                    AsString = "hole comment";
                    break;
                case 6:
                    MeasType = "horizon";
                    AsDouble = 10.1;
                    DeckNumber = 0;
                    break;
                case 7:
                    MeasType = "chargeWeight";
                    AsDouble = 245.3;
                    DeckNumber = 0;
                    break;
            }
            // Uses seq as the minute, so samples are a minute apart from 11:00 to 11:31. A seq
            // outside 0 to 59 would make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            MeasTime = new DateTime(2011, 8, 9, 11, seq, 0);
            SetBy = "ABCDEF";
        }
    }

    /// <summary>
    /// A hole measurement event.
    /// </summary>
    [ReportDataSet]
    public class RPTHoleMeasurements : BaseReportItem
    {
        /// <summary>
        /// HoleIndex is seq / 8 in the samples, which gives four holes of eight readings each.
        /// </summary>
        public int HoleIndex { get; set; }

        public string HoleID { get; set; }

        public string Property { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The value is nullable so that a measurement can carry no number. Every sample case sets
        /// it, including an explicit 0 for case 1.
        /// </summary>
        public double? FloatValue { get; set; }

        public DateTime? TimeOccurred { get; set; }

        public DateTime? TimeReceived { get; set; }

        public string UserName { get; set; }

        public string DeviceName { get; set; }

        public string EquipmentName { get; set; }

        // constructor.
        public RPTHoleMeasurements()
        {
        }

        public override int SampleSize()
        {
            return 32;
        }

        /// <summary>
        /// Follows the same hole and slot layout as RPTDipHistory, but keyed by Property name.
        /// Value, TimeReceived, DeviceName and EquipmentName are never set and stay null.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            HoleIndex = seq / 8;
            HoleID = "A" + HoleIndex.ToString();
            switch (seq % 8)
            {
                case 0:
                    Property = "Length";
                    FloatValue = 12.3;
                    break;
                case 1:
                    Property = "DepthToWater";
                    FloatValue = 0;
                    break;
                case 2:
                    Property = "DepthToWater";
                    // The value depends on the full seq, not on the slot: seq 2 gives 11.1 and seq
                    // 26 gives about 8.7.
                    FloatValue = 11.3 - (seq * 0.1);
                    break;
                case 3:
                    Property = "Temperature";
                    FloatValue = 11.5;
                    break;
                case 4:
                    Property = "Temperature";
                    FloatValue = 28.1;
                    break;
                case 5:
                    Property = "Length";
                    FloatValue = 16.5;
                    break;
                case 6:
                    Property = "Length";
                    FloatValue = 10.1;
                    break;
                case 7:
                    Property = "DepthToWater";
                    FloatValue = 5.3;
                    break;
            }
            // Uses seq as the minute, so the same 0 to 59 limit applies here as in RPTDipHistory.
            TimeOccurred = new System.DateTime(2019, 8, 9, 11, seq, 0);
            UserName = "ABCDEF";
        }
    }

    /// <summary>
    /// A hole loading error event.
    /// </summary>
    public class RPTLoadingError : BaseReportItem
    {
        // data members.
        public int HoleIndex { get; set; }
        public int DeckNum { get; set; }
        public string LoadError { get; set; }
        public DateTime TimeStamp { get; set; }

        // constructor.
        public RPTLoadingError()
        { }

        // constructor.
        public RPTLoadingError(int holeIndex, int deckNum, string loadError, DateTime timeStamp)
        {
            // Copies all four arguments. The parameterless constructor leaves TimeStamp at
            // DateTime.MinValue.
            HoleIndex = holeIndex;
            DeckNum = deckNum;
            LoadError = loadError;
            TimeStamp = timeStamp;
        }

        public override int SampleSize()
        {
            return 12;
        }

        /// <summary>
        /// Spreads twelve errors over two holes, with DeckNum 0 to 5 on each. For seq 8 it gives
        /// hole 1, deck 2 and the weight overload message. TimeStamp is not set here.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            HoleIndex = seq / 6;
            DeckNum = seq % 6;
            switch (seq % 6)
            {
                case 0:
                    LoadError = "Deck underloaded: horizon = 13.1 not 14.1";
                    break;
                case 1:
                    LoadError = "Deck overloaded: horizon = 14.1 not 13.1";
                    break;
                case 2:
                    LoadError = "Deck overloaded: weight = 201.1 not 199.1";
                    break;
                case 3:
                    LoadError = "Deck underloaded: weight = 199.1 not 201.1";
                    break;
                case 4:
                    LoadError = "Product changed: ANFO not Fortan10";
                    break;
                case 5:
                    LoadError = "Deck comment: hello";
                    break;
            }
        }
    }

    /// <summary>
    /// A Dip Histogram entry.
    /// </summary>
    [ReportDataSet]
    public class RPTDipHistogram : BaseReportItem
    {
        public int HoleTypeCode { get; set; }
        public int HistType { get; set; }
        public double HistValue { get; set; }
        public int HistCount { get; set; }

        // constructor.
        public RPTDipHistogram()
        {
        }

        public override int SampleSize()
        {
            return 12;
        }

        /// <summary>
        /// HistType steps up every four items: seq 0 to 3 gives 1, seq 4 to 7 gives 2 and seq 8 to
        /// 11 gives 3. HistCount falls from 12 down to 1 as seq rises.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            HoleTypeCode = -1;
            HistType = seq / 4 + 1;
            HistValue = seq;
            HistCount = 12 - seq;
        }
    }

    /// <summary>
    /// A "as-loaded" total.
    /// </summary>
    [ReportDataSet]
    public class RPTAsLoaded : BaseReportItem
    {
        /// <summary>
        /// Each row pairs one explosive name with its design and actual amounts.
        /// </summary>
        public string Explosive { get; set; }
        public double Design { get; set; }
        public double Actual { get; set; }
        // constructor.
        public RPTAsLoaded()
        {
        }

        public override int SampleSize()
        {
            return 4;
        }

        public override void SamplePopulate(int seq)
        {
            // Only seq 0 to 3 is handled, matching SampleSize 4. Any other seq leaves the
            // properties unchanged.
            switch (seq)
            {
                case 0:
                    Explosive = "ANFO";
                    Design = 200;
                    Actual = 213;
                    break;
                case 1:
                    Explosive = "Fortan 13";
                    Design = 400;
                    Actual = 413;
                    break;
                case 2:
                    Explosive = "Fortan 10";
                    Design = 100;
                    Actual = 98;
                    break;
                case 3:
                    Explosive = "Energan 2560";
                    Design = 20;
                    Actual = 21.3;
                    break;
            }
        }
    }

    /// <summary>
    /// A blast fragmentation summary.
    /// </summary>
    [ReportDataSet]
    public class RPTBlastFragmentation : BaseReportItem
    {
        // data members.
        public double PercentPassing { get; set; }
        /// <summary>
        /// Each numeric value here has a matching display string. Setting the number alone does not
        /// update its string.
        /// </summary>
        public string PercentPassingStr { get; set; }
        public double SizePassing { get; set; }
        public string SizePassingStr { get; set; }
        public double MappingPercentagePassing { get; set; }
        public double MappingSizePassing { get; set; }
        public string MappingPercentagePassingStr { get; set; }
        public string MappingSizePassingStr { get; set; }
        /// <summary>
        /// Readonly fixes which list is used, but not what it holds. The getter hands out this same
        /// list, so items can still be added to or removed from it.
        /// </summary>
        private readonly List<RPTHoleFragmentation> _Holes = new List<RPTHoleFragmentation>();
        public List<RPTHoleFragmentation> Holes
        {
            get { return _Holes; }
        }

        public override int SampleSize()
        {
            return 1;
        }

        /// <summary>
        /// Sets fixed summary values and then appends four hole summaries, A0 to A3. Repeated calls
        /// keep appending, so the hole count grows by four each time.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            PercentPassing = 0.5;
            PercentPassingStr = "50%";
            SizePassing = 402;
            SizePassingStr = "402 mm";
            MappingPercentagePassing = 400;
            MappingPercentagePassingStr = "400 mm";
            MappingSizePassing = 0.8;
            MappingSizePassingStr = "80%";

            // hole fragmentations.
            for (var i = 0; i < 4; i++)
            {
                // Each child takes its HoleID from the loop index, and the loop's four children
                // are independent of the child class's own SampleSize of 5.
                RPTHoleFragmentation rpt = new RPTHoleFragmentation();
                rpt.SamplePopulate(i);
                _Holes.Add(rpt);
            }
        }
    }

    /// <summary>
    /// A hole fragmentation summary.
    /// </summary>
    [ReportDataSet]
    public class RPTHoleFragmentation : BaseReportItem
    {
        // data members.
        public string HoleID { get; set; }
        public double PercentPassing { get; set; }
        public string PercentPassingStr { get; set; }
        public double SizePassing { get; set; }
        public string SizePassingStr { get; set; }

        public override int SampleSize()
        {
            return 5;
        }

        /// <summary>
        /// HoleID is "A" followed by seq, for example "A3" for seq 3. The other values are fixed
        /// and match the parent's sample percentages.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            HoleID = string.Format("A{0}", seq);
            PercentPassing = 0.5;
            PercentPassingStr = "50%";
            SizePassing = 402;
            SizePassingStr = "402 mm";
        }
    }
}
