/*
 * Holds one drill hole's report fields as flat properties, with child rows for decks, initiators,
 * dip history, loading errors, actual initiators and consumption kept in lists that the getters
 * hand out directly. The constructor sets defaults: tolerance-check depths, empty strings for the
 * main text fields, and one shared starting value for all intercepts. SamplePopulate overwrites
 * most fields from a sequence number and appends sample child rows, so a report layout can be
 * previewed without real data; SampleSize gives how many such holes to build. RPTHoleProximity
 * carries only the minimum spacing and burden figures with their depths, and takes its sample
 * count from RPTHole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnoza.Utils;
using Galmevo.Utils;

namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// Describes the hole details. The DataSet used in multiple reports, make sure you have checked all relevant 
    /// reports .rpx files to find out what fields are used. For consistency all aggregated fields should have a 
    /// default value of 0. Decimal fields should be specified as doubles. Date fields limited to SQL Server
    /// DateTime's valid date ranges, i.e. min=1/1/1753, max=31/12/9999
    /// NOTE: Any changes to field names here need to be reflected in all report (.rpx) definitions. SamplePopulate also needs to be updated.
    /// Also these changes need to be updated in the .net classes for Import/Export and the ReportManagerCS as well.
    /// </summary>
    [ReportDataSet]
    public class RPTHole : BaseReportItem, IDisposable
    {

        /// <summary>
        /// Returns the live list, not a copy, so callers add deck rows straight into it. There is
        /// no setter, so the list created with the object is the only one reports can read. The
        /// other five list properties follow the same rule.
        /// </summary>
        public List<RPTHoleDeck> Decks
        {
            get { return _Decks; }
        }

        public List<RPTInitiator> Initiators
        {
            get { return _Initiators; }
        }

        public List<RPTDipHistory> DipHistory
        {
            get { return _DipHistory; }
        }

        /// <summary>
        /// SamplePopulate stamps each sample loading error with this hole's LoadOrder as its
        /// HoleIndex, the same way it links dip history rows.
        /// </summary>
        public List<RPTLoadingError> LoadingError
        {
            get { return _LoadingError; }
        }
        /// <summary>
        /// SamplePopulate adds nothing to this list, so sample holes always show it empty.
        /// </summary>
        public List<RPTActualInitiator> ActualInitiators
        {
            get { return _ActualInitiators; }
        }

        public List<RPTConsumption> Consumption
        {
            get { return _Consumption; }
        }

        /// <summary>
        /// Set to -1 by the constructor and not changed by SamplePopulate; RowIndex below follows
        /// the same rule.
        /// </summary>
        public int BaselineIndex { get; set; }

        public int RowIndex { get; set; }
        public string HoleID { get; set; }
        public string HoleNumber { get; set; }
        public string RowID { get; set; }
        /// <summary>
        /// In sample data both DipOrder and LoadOrder equal the raw sequence number. LoadOrder is
        /// the value the sample dip history and loading error rows use to point back at this hole.
        /// </summary>
        public int DipOrder { get; set; }
        public int LoadOrder { get; set; }
        public double Depth { get; set; }
        /// <summary>
        /// SubDrill, BenchHeight and the water, wet-side and first-length fields are nullable, so
        /// an unset value stays null rather than becoming 0. SamplePopulate leaves FirstLength null
        /// for odd sequence numbers.
        /// </summary>
        public double? SubDrill { get; set; }
        public double? BenchHeight { get; set; }

        /// <summary>
        /// meters
        /// </summary>
        public double Diameter { get; set; }
        public string DrillName { get; set; }
        public double Stemming { get; set; }

        public string StemmingMaterial { get; set; }

        /// <summary>
        /// actual stemming
        /// </summary>
        public double LoadedStemming { get; set; }

        public double LoadedStemmingWgt { get; set; }

        /// <summary>
        /// The number of the hole which was redrilled in the case of redrilled holes
        /// </summary>
        public string RedrillOf { get; set; }

        /// <summary>
        /// Y if the hole is a REDRILL
        /// Blank if its not
        /// </summary>
        public string IsRedrill { get; set; }


        /// <summary>
        /// meters
        /// </summary>
        public double Backfill { get; set; }


        /// <summary>
        /// meters
        /// </summary>
        public double AltBackfill { get; set; }

        public double? Water { get; set; }
        public double? WetSides { get; set; }

        public double? FirstWater { get; set; }
        public double? FirstWetSides { get; set; }
        public double? DepthWetSides { get; set; }
        public double? DepthToWater { get; set; }


        public double? DesignDepth { get; set; }
        public double? FirstLength { get; set; }

        /// <summary>
        /// The first measured depth of the hole - meters
        /// </summary>
        public double FirstDip { get; set; }

        /// <summary>
        /// The last dipped measured depth of the hole - meters
        /// </summary>
        public double LastDip { get; set; }
        public double PowderFactor { get; set; }
        public string HoleType { get; set; }
        public string MaterialType { get; set; }
        public string HoleState { get; set; }
        /// <summary>
        /// SamplePopulate uses this as an index into the four hole state names. For a non-negative
        /// seq, seq % 4 keeps it within 0 to 3.
        /// </summary>
        public int HoleStateInt { get; set; }
        public bool NotDrilled { get; set; }
        public bool Abandoned { get; set; }
        public bool PotentialMisfire { get; set; }
        public string Comments { get; set; }
        public string LoadingComment { get; set; }
        public double XCoord { get; set; }
        public double YCoord { get; set; }
        public double ZCoord { get; set; }
        public double XCoordOriginal { get; set; }
        public double YCoordOriginal { get; set; }
        public double ZCoordOriginal { get; set; }
        public double DeltaDistance { get; set; }
        public double DeltaBearing { get; set; }
        public double MarkOutXCoord { get; set; }
        public double MarkOutYCoord { get; set; }
        public double MarkOutZCoord { get; set; }
        public double RowDistance { get; set; }
        public double RowOffset { get; set; }
        public double DrillAngle { get; set; }
        public double DrillBearing { get; set; }

        public double AverageBurden { get; set; }
        public double AverageSpacing { get; set; }
        public double BlastedVolume { get; set; }
        public double ExcavatedVolume { get; set; }

        public double DesignVolume { get; set; }

        public double DrilledVolume { get; set; }
        /// <summary>
        /// Minimum left spacing, right spacing and burden, each paired with the depth where it
        /// occurs. RPTHoleProximity carries the same six figures for its own report. Sample data
        /// sets all of them to 99.9.
        /// </summary>
        public double MinLSpacing { get; set; }
        public double MinLSpacingDepth { get; set; }
        public double MinRSpacing { get; set; }
        public double MinRSpacingDepth { get; set; }
        public double DesignBurden { get; set; }
        public double DesignSpacing { get; set; }
        public double ToeBurden { get; set; }
        public double ToeBurdenActual { get; set; }

        public double MinBurden { get; set; }
        public double MinBurdenDepth { get; set; }
        public double CollarLSpacing { get; set; }
        public double CollarRSpacing { get; set; }
        public double CollarBurden { get; set; }
        public double ToeLSpacing { get; set; }
        public double ToeRSpacing { get; set; }
        public bool HasProfile { get; set; }
        /// <summary>
        /// Raw image bytes. SamplePopulate fills this with a JPEG encoding of a logo image read
        /// from disk.
        /// </summary>
        public Byte[] HoleDiagram { get; set; }

        /// <summary>
        /// (mm/min)
        /// </summary>
        public double WaterRecharge { get; set; }
        public double RedrillTol { get; set; }
        public double BackFillTol { get; set; }
        /// <summary>
        /// ChargeLengthTol, DeckMassTol and WetStateTol are set by neither the constructor nor
        /// SamplePopulate, so they stay 0 in sample output.
        /// </summary>
        public double ChargeLengthTol { get; set; }
        public double DeckMassTol { get; set; }
        public double WetStateTol { get; set; }
        public double Temperature { get; set; }
        public double ExplosiveEnergy { get; set; }
        public bool Independent { get; set; }

        /// <summary>
        /// Stemming Depth used for tolerance checks
        /// </summary>
        public double StemmingDepth { get; set; }

        /// <summary>
        /// Stemming Deviate used for tolerance checks
        /// </summary>
        public double StemmingDeviate { get; set; }

        /// <summary>
        /// Middle Depth used for tolerance checks
        /// </summary>
        public double MiddleDepth { get; set; }

        /// <summary>
        /// Middle Deviate used for tolerance checks
        /// </summary>
        public double MiddleDeviate { get; set; }

        /// <summary>
        /// Grade Depth used for tolerance checks
        /// </summary>
        public double GradeDepth { get; set; }

        /// <summary>
        /// Grade Deviate used for tolerance checks
        /// </summary>
        public double GradeDeviate { get; set; }

        /// <summary>
        /// The average dipped angle of the hole from vertical;
        /// </summary>
        public double AverageAngle { get; set; }

        /// <summary>
        /// True when a boretrack log is available for this hole
        /// </summary>
        public bool HasBoretrack { get; set; }

        public int HoleTypeCode { get; set; }

        public int MaterialTypeCode { get; set; }

        /// <summary>
        /// It's mapped to design (nominal) Angle or Incline
        /// </summary>
        public double? DesignAngle { get; set; }

        /// <summary>
        /// True if the "AirBag" of the Quality state is set.
        /// </summary>
        public bool AirBag { get; set; }

        public bool BottomDeckIsPillow { get; set; }
        public bool BottomDeckIsBackfill { get; set; }
        /// <summary>
        /// None of the detonator or booster names, firing times, detonator depths or booster counts
        /// is set by the constructor or SamplePopulate. In sample output they stay null or 0.
        /// </summary>
        public string Detonator1 { get; set; }
        public string Detonator2 { get; set; }
        public string Detonator3 { get; set; }
        public string Detonator4 { get; set; }
        public string Booster1 { get; set; }
        public string Booster2 { get; set; }
        public string Booster3 { get; set; }
        public string Booster4 { get; set; }
        public double FiringTime1 { get; set; }
        public double FiringTime2 { get; set; }
        public double DetonatorDepth1 { get; set; }
        public double DetonatorDepth2 { get; set; }
        public int NumBoosters { get; set; }
        public int ActualNumBoosters { get; set; }
        /// <summary>
        /// The constructor starts all twelve intercept slots at -1000, and SamplePopulate never
        /// changes them.
        /// </summary>
        public double Intercept1 { get; set; }
        public double Intercept2 { get; set; }
        public double Intercept3 { get; set; }
        public double Intercept4 { get; set; }
        public double Intercept5 { get; set; }
        public double Intercept6 { get; set; }
        public double Intercept7 { get; set; }
        public double Intercept8 { get; set; }
        public double Intercept9 { get; set; }
        public double Intercept10 { get; set; }
        public double Intercept11 { get; set; }
        public double Intercept12 { get; set; }

        /// <summary>
        /// Each of the eight deck groups pairs a designed product, amount, length and horizon with
        /// the loaded values for the same deck. All eight groups repeat one shape, slot by slot.
        /// The loaded length and horizon are nullable, unlike their designed counterparts.
        /// </summary>
        public string Deck1Product { get; set; }
        public string Deck1Abbrv { get; set; }
        public double Deck1Amount { get; set; }
        public string Deck1AmountUnit { get; set; }
        public double Deck1AltAmount { get; set; }
        public string Deck1AltAmountUnit { get; set; }
        public double Deck1Length { get; set; }
        public double Deck1Horizon { get; set; }
        public double Deck1Tolerance { get; set; }
        public string Deck1LoadedProduct { get; set; }
        public double Deck1LoadedAmount { get; set; }
        public string Deck1LoadedAmountUnit { get; set; }
        public double Deck1AltLoadedAmount { get; set; }
        public string Deck1AltLoadedAmountUnit { get; set; }
        public double? Deck1LoadedLength { get; set; }
        public double? Deck1LoadedHorizon { get; set; }
        /// <summary>
        /// The stemming, pillow and package flags are never set here. They stay false even for
        /// sample decks whose product is named as stemming.
        /// </summary>
        public bool Deck1IsStemming { get; set; }
        public bool Deck1IsPillow { get; set; }
        public bool Deck1IsPackage { get; set; }

        public string Deck2Product { get; set; }
        public string Deck2Abbrv { get; set; }
        public double Deck2Amount { get; set; }
        public string Deck2AmountUnit { get; set; }
        public double Deck2AltAmount { get; set; }
        public string Deck2AltAmountUnit { get; set; }
        public double Deck2Length { get; set; }
        public double Deck2Horizon { get; set; }
        public double Deck2Tolerance { get; set; }
        public string Deck2LoadedProduct { get; set; }
        public double Deck2LoadedAmount { get; set; }
        public string Deck2LoadedAmountUnit { get; set; }
        public double Deck2AltLoadedAmount { get; set; }
        public string Deck2AltLoadedAmountUnit { get; set; }
        public double? Deck2LoadedLength { get; set; }
        public double? Deck2LoadedHorizon { get; set; }
        public bool Deck2IsStemming { get; set; }
        public bool Deck2IsPillow { get; set; }
        public bool Deck2IsPackage { get; set; }

        public string Deck3Product { get; set; }
        public string Deck3Abbrv { get; set; }
        public double Deck3Amount { get; set; }
        public string Deck3AmountUnit { get; set; }
        public double Deck3AltAmount { get; set; }
        public string Deck3AltAmountUnit { get; set; }
        public double Deck3Length { get; set; }
        public double Deck3Horizon { get; set; }
        public double Deck3Tolerance { get; set; }
        public string Deck3LoadedProduct { get; set; }
        public double Deck3LoadedAmount { get; set; }
        public string Deck3LoadedAmountUnit { get; set; }
        public double Deck3AltLoadedAmount { get; set; }
        public string Deck3AltLoadedAmountUnit { get; set; }
        public double? Deck3LoadedLength { get; set; }
        public double? Deck3LoadedHorizon { get; set; }
        public bool Deck3IsStemming { get; set; }
        public bool Deck3IsPillow { get; set; }
        public bool Deck3IsPackage { get; set; }

        public string Deck4Product { get; set; }
        public string Deck4Abbrv { get; set; }
        public double Deck4Amount { get; set; }
        public string Deck4AmountUnit { get; set; }
        public double Deck4AltAmount { get; set; }
        public string Deck4AltAmountUnit { get; set; }
        public double Deck4Length { get; set; }
        public double Deck4Horizon { get; set; }
        public double Deck4Tolerance { get; set; }
        public string Deck4LoadedProduct { get; set; }
        public double Deck4LoadedAmount { get; set; }
        public string Deck4LoadedAmountUnit { get; set; }
        public double Deck4AltLoadedAmount { get; set; }
        public string Deck4AltLoadedAmountUnit { get; set; }
        public double? Deck4LoadedLength { get; set; }
        public double? Deck4LoadedHorizon { get; set; }
        public bool Deck4IsStemming { get; set; }
        public bool Deck4IsPillow { get; set; }
        public bool Deck4IsPackage { get; set; }

        public string Deck5Product { get; set; }
        public string Deck5Abbrv { get; set; }
        public double Deck5Amount { get; set; }
        public string Deck5AmountUnit { get; set; }
        public double Deck5AltAmount { get; set; }
        public string Deck5AltAmountUnit { get; set; }
        public double Deck5Length { get; set; }
        public double Deck5Horizon { get; set; }
        public double Deck5Tolerance { get; set; }
        public string Deck5LoadedProduct { get; set; }
        public double Deck5LoadedAmount { get; set; }
        public string Deck5LoadedAmountUnit { get; set; }
        public double Deck5AltLoadedAmount { get; set; }
        public string Deck5AltLoadedAmountUnit { get; set; }
        public double? Deck5LoadedLength { get; set; }
        public double? Deck5LoadedHorizon { get; set; }
        public bool Deck5IsStemming { get; set; }
        public bool Deck5IsPillow { get; set; }
        public bool Deck5IsPackage { get; set; }

        public string Deck6Product { get; set; }
        public string Deck6Abbrv { get; set; }
        public double Deck6Amount { get; set; }
        public string Deck6AmountUnit { get; set; }
        public double Deck6AltAmount { get; set; }
        public string Deck6AltAmountUnit { get; set; }
        public double Deck6Length { get; set; }
        public double Deck6Horizon { get; set; }
        public double Deck6Tolerance { get; set; }
        public string Deck6LoadedProduct { get; set; }
        public double Deck6LoadedAmount { get; set; }
        public string Deck6LoadedAmountUnit { get; set; }
        public double Deck6AltLoadedAmount { get; set; }
        public string Deck6AltLoadedAmountUnit { get; set; }
        public double? Deck6LoadedLength { get; set; }
        public double? Deck6LoadedHorizon { get; set; }
        public bool Deck6IsStemming { get; set; }
        public bool Deck6IsPillow { get; set; }
        public bool Deck6IsPackage { get; set; }

        public string Deck7Product { get; set; }
        public string Deck7Abbrv { get; set; }
        public double Deck7Amount { get; set; }
        public string Deck7AmountUnit { get; set; }
        public double Deck7AltAmount { get; set; }
        public string Deck7AltAmountUnit { get; set; }
        public double Deck7Length { get; set; }
        public double Deck7Horizon { get; set; }
        public double Deck7Tolerance { get; set; }
        public string Deck7LoadedProduct { get; set; }
        public double Deck7LoadedAmount { get; set; }
        public string Deck7LoadedAmountUnit { get; set; }
        public double Deck7AltLoadedAmount { get; set; }
        public string Deck7AltLoadedAmountUnit { get; set; }
        public double? Deck7LoadedLength { get; set; }
        public double? Deck7LoadedHorizon { get; set; }
        public bool Deck7IsStemming { get; set; }
        public bool Deck7IsPillow { get; set; }
        public bool Deck7IsPackage { get; set; }

        public string Deck8Product { get; set; }
        public string Deck8Abbrv { get; set; }
        public double Deck8Amount { get; set; }
        public string Deck8AmountUnit { get; set; }
        public double Deck8AltAmount { get; set; }
        public string Deck8AltAmountUnit { get; set; }
        public double Deck8Length { get; set; }
        public double Deck8Horizon { get; set; }
        public double Deck8Tolerance { get; set; }
        public string Deck8LoadedProduct { get; set; }
        public double Deck8LoadedAmount { get; set; }
        public string Deck8LoadedAmountUnit { get; set; }
        public double Deck8AltLoadedAmount { get; set; }
        public string Deck8AltLoadedAmountUnit { get; set; }
        public double? Deck8LoadedLength { get; set; }
        public double? Deck8LoadedHorizon { get; set; }
        public bool Deck8IsStemming { get; set; }
        public bool Deck8IsPillow { get; set; }
        public bool Deck8IsPackage { get; set; }
        /// <summary>
        /// False from the constructor and left unchanged by SamplePopulate.
        /// </summary>
        public bool HasActual { get; set; }

        public double ToeX { get; set; }
        public double ToeY { get; set; }
        public double ToeZ { get; set; }

        /// <summary>
        /// Each list is created once with the object and never cleared or replaced. Every call to
        /// SamplePopulate on the same instance appends another full set of child rows.
        /// </summary>
        private List<RPTHoleDeck> _Decks = new List<RPTHoleDeck>();
        private List<RPTInitiator> _Initiators = new List<RPTInitiator>();
        private List<RPTDipHistory> _DipHistory = new List<RPTDipHistory>();
        private List<RPTLoadingError> _LoadingError = new List<RPTLoadingError>();
        private List<RPTActualInitiator> _ActualInitiators = new List<RPTActualInitiator>();
        private List<RPTConsumption> _Consumption = new List<RPTConsumption>();

        /// <summary>
        /// SamplePopulate picks the deck 1 product from this array by seq modulo its length. With
        /// five entries, the products cycle every five holes.
        /// </summary>
        private string[] _SampleProducts = new string[] { "ANFO", "Fortan 10", "Fortan 12", "Fortis 10", "Fortis 12" };
        /// <summary>
        /// Indexed by HoleStateInt, so the position of each name fixes which state number it stands
        /// for, from 0 to 3.
        /// </summary>
        private string[] _HoleStateNames = new string[] { "Designed", "Dipped", "Released", "Loaded" };

        public RPTHole()
        {
            // Both indexes start at -1, outside any zero-based position, until a caller sets them.
            BaselineIndex = -1;
            RowIndex = -1;

            // The three tolerance check points get deeper and allow more deviation as depth grows.
            // SamplePopulate keeps these defaults.
            StemmingDepth = 5;
            StemmingDeviate = 0.5;
            MiddleDepth = 15;
            MiddleDeviate = 1.4;
            GradeDepth = 25;
            GradeDeviate = 2.6;

            // Only these text fields start as empty strings; StemmingMaterial and RedrillOf get
            // values below. LoadingComment, IsRedrill, HoleState and the deck abbreviation and
            // alternate unit fields stay null until set.
            HoleID = "";
            HoleNumber = "";
            RowID = "";
            DrillName = "";
            HoleType = "";
            MaterialType = "";
            Comments = "";

            Independent = true;
            AirBag = false;
            // SamplePopulate replaces this 2.5 default with 2.4 and uses that value for the deck 1
            // horizon and the stemming decks.
            Stemming = 2.5;
            StemmingMaterial = "Stemming";

            RedrillOf = "";

            // All twelve intercepts share this one starting value.
            Intercept1 = -1000;
            Intercept2 = -1000;
            Intercept3 = -1000;
            Intercept4 = -1000;
            Intercept5 = -1000;
            Intercept6 = -1000;
            Intercept7 = -1000;
            Intercept8 = -1000;
            Intercept9 = -1000;
            Intercept10 = -1000;
            Intercept11 = -1000;
            Intercept12 = -1000;

            // Only the product and unit strings of each deck start empty. The numeric deck fields
            // stay 0, and the loaded length and horizon stay null.
            Deck1Product = "";
            Deck1AmountUnit = "";
            Deck1LoadedProduct = "";
            Deck1LoadedAmountUnit = "";

            Deck2Product = "";
            Deck2AmountUnit = "";
            Deck2LoadedProduct = "";
            Deck2LoadedAmountUnit = "";

            Deck3Product = "";
            Deck3AmountUnit = "";
            Deck3LoadedProduct = "";
            Deck3LoadedAmountUnit = "";

            Deck4Product = "";
            Deck4AmountUnit = "";
            Deck4LoadedProduct = "";
            Deck4LoadedAmountUnit = "";

            Deck5Product = "";
            Deck5AmountUnit = "";
            Deck5LoadedProduct = "";
            Deck5LoadedAmountUnit = "";

            Deck6Product = "";
            Deck6AmountUnit = "";
            Deck6LoadedProduct = "";
            Deck6LoadedAmountUnit = "";

            Deck7Product = "";
            Deck7AmountUnit = "";
            Deck7LoadedProduct = "";
            Deck7LoadedAmountUnit = "";

            Deck8Product = "";
            Deck8AmountUnit = "";
            Deck8LoadedProduct = "";
            Deck8LoadedAmountUnit = "";

            HasActual = false;
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose suppresses finalization. It
        /// passes false to mark the call as coming from the finalizer.
        /// </summary>
        ~RPTHole()
        {
            Dispose(false);
        }

        /// <summary>
        /// Builds one sample hole from seq. Nearly every value is derived from seq % 10 (position
        /// in the row) or seq / 10 (the row). seq must be non-negative: a negative value gives a
        /// negative seq % 4 and fails the hole-state lookup.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            // Hole numbers run 1 to 10 within a row, and each block of ten seq values moves to the
            // next letter. For seq 23: numberInRow = 3 + 1 = 4 and rowLetter = 'A' + 2 = 'C',
            // giving HoleID "C4". With the 30 samples from SampleSize, rows A to C result.
            int numberInRow = (seq % 10) + 1;
            HoleNumber = numberInRow.ToString();
            char rowLetter = (char)('A' + seq / 10);
            RowID = rowLetter.ToString();
            HoleID = RowID + HoleNumber;
            DipOrder = seq;
            LoadOrder = seq;
            // Depth grows by 0.1 along a row and starts again each row. For seq 23 it is 0.3 +
            // 10.1 = 10.4.
            Depth = (seq % 10) * 0.1 + 10.1;
            SubDrill = 1.5;
            BenchHeight = 15.2;
            Diameter = 102;
            DrillName = "Generic";
            Stemming = 2.4;
            LoadedStemming = 1.0;
            Backfill = 0.5;
            AltBackfill = 0.0;
            // Water grows with position in the row, so seq 23 gets 0.3 and DepthToWater = 10.4 -
            // 0.3 = 10.1. WetSides is 0, so DepthWetSides equals Depth.
            Water = ((double)(seq % 10) / 10);
            WetSides = 0.0;
            FirstWater = 0;
            FirstWetSides = 0;
            DepthWetSides = Depth - WetSides;
            DepthToWater = Depth - Water;
            // Design depth and first dip sit just below the final depth. For seq 23 that gives
            // 10.7 and 10.8, while LastDip stays at 10.4.
            DesignDepth = Depth + 0.3;
            FirstDip = Depth + 0.4;
            // Only even seq values get a FirstLength; for odd ones it stays null, so layouts see
            // both cases.
            if (seq % 2 == 0)
                FirstLength = FirstDip;
            LastDip = Depth;
            PowderFactor = 2.45;
            HoleType = "Hole type 1";
            MaterialType = "Material type 1";
            Comments = "hole comment";
            // Holes step 4 in X and 3 in Y along a row, and every row restarts at the same point.
            // For seq 23 this gives X = 45690.9 and Y = 687.9. RowDistance, unlike these, keeps
            // growing with seq: seq 23 gives 115.
            XCoord = 45678.9 + ((seq % 10) * 4.0);
            YCoord = 678.9 + ((seq % 10) * 3.0);
            ZCoord = 99.9;
            // The original coordinates sit a fixed offset from the current ones: 1 in X and Y, 0.1
            // in Z.
            XCoordOriginal = XCoord + 1;
            YCoordOriginal = YCoord + 1;
            ZCoordOriginal = ZCoord + 0.1;
            MarkOutXCoord = 9.9;
            MarkOutYCoord = 9.9;
            MarkOutZCoord = 9.9;
            RowDistance = seq * 5;
            RowOffset = (double)(seq % 10) / 10;
            DrillAngle = 12.5;
            DrillBearing = 20.3;
            AverageBurden = 3.4;
            AverageSpacing = 4.3;
            BlastedVolume = 225;
            ExcavatedVolume = 230;
            MinLSpacing = 99.9;
            MinLSpacingDepth = 99.9;
            MinRSpacing = 99.9;
            MinRSpacingDepth = 99.9;
            DesignBurden = 3.5;
            DesignSpacing = 4.5;
            ToeBurden = 3.5;
            ToeBurdenActual = 3.6;
            MinBurden = 99.9;
            MinBurdenDepth = 99.9;
            CollarLSpacing = 99.9;
            CollarRSpacing = 99.9;
            CollarBurden = 99.9;
            ToeLSpacing = 99.9;
            ToeRSpacing = 99.9;
            HasProfile = true;
            // Reads a logo image from the Reports folder beside the executable and stores it as
            // JPEG bytes at quality 95. The Bitmap constructor throws if that file is missing, so
            // sample population depends on it being deployed.
            HoleDiagram = Utilities.SaveJpeg(new System.Drawing.Bitmap(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "Reports", "Oricalogo.jpg")), 95).ToArray();
            WaterRecharge = 0;
            RedrillTol = 1.1;
            BackFillTol = 1.1;
            Temperature = 20;
            ExplosiveEnergy = 100;
            Independent = false;
            // Even seq values are air-bagged and not drilled, while odd ones are abandoned.
            // Potential misfire is flagged only on multiples of 10, so each row's first hole gets
            // it.
            AirBag = seq % 2 == 0;
            // For seq 23, HoleStateInt is 3, which picks the fourth and last state name.
            HoleStateInt = seq % 4;
            HoleState = _HoleStateNames[HoleStateInt];
            NotDrilled = seq % 2 == 0;
            Abandoned = seq % 2 != 0;
            PotentialMisfire = seq % 10 == 0;

            // For seq 23, index 23 % 5 = 3 picks the fourth sample product. The loaded values copy
            // the design, except the amount, which is 10 more at 210.
            Deck1Product = _SampleProducts[seq % _SampleProducts.Length];
            Deck1Amount = 200;
            Deck1AmountUnit = "kg";
            Deck1Length = 10.4;
            // The deck 1 horizon is the depth less stemming. For seq 23 that is 10.4 - 2.4 = 8.0.
            Deck1Horizon = Depth - Stemming;
            Deck1Tolerance = 0.1;
            Deck1LoadedProduct = Deck1Product;
            Deck1LoadedAmount = Deck1Amount + 10;
            Deck1LoadedAmountUnit = Deck1AmountUnit;
            Deck1LoadedLength = Deck1Length;
            Deck1LoadedHorizon = Deck1Horizon;

            // Decks 2 to 8 all copy the same stemming deck: length and amount equal Stemming (2.4
            // m) and the horizon is 0. The loaded values match the design.
            Deck2Product = "Stemming";
            Deck2Amount = Stemming;
            Deck2AmountUnit = "m";
            Deck2Length = Stemming;
            Deck2Horizon = 0;
            Deck2Tolerance = 0.1;
            Deck2LoadedProduct = "Stemming";
            Deck2LoadedAmount = Deck2Amount;
            Deck2LoadedAmountUnit = Deck2AmountUnit;
            Deck2LoadedLength = Deck2Length;
            Deck2LoadedHorizon = 0;

            Deck3Product = "Stemming";
            Deck3Amount = Stemming;
            Deck3AmountUnit = "m";
            Deck3Length = Stemming;
            Deck3Horizon = 0;
            Deck3Tolerance = 0.1;
            Deck3LoadedProduct = "Stemming";
            Deck3LoadedAmount = Deck3Amount;
            Deck3LoadedAmountUnit = Deck3AmountUnit;
            Deck3LoadedLength = Deck3Length;
            Deck3LoadedHorizon = 0;

            Deck4Product = "Stemming";
            Deck4Amount = Stemming;
            Deck4AmountUnit = "m";
            Deck4Length = Stemming;
            Deck4Horizon = 0;
            Deck4Tolerance = 0.1;
            Deck4LoadedProduct = "Stemming";
            Deck4LoadedAmount = Deck4Amount;
            Deck4LoadedAmountUnit = Deck4AmountUnit;
            Deck4LoadedLength = Deck4Length;
            Deck4LoadedHorizon = 0;

            Deck5Product = "Stemming";
            Deck5Amount = Stemming;
            Deck5AmountUnit = "m";
            Deck5Length = Stemming;
            Deck5Horizon = 0;
            Deck5Tolerance = 0.1;
            Deck5LoadedProduct = "Stemming";
            Deck5LoadedAmount = Deck5Amount;
            Deck5LoadedAmountUnit = Deck5AmountUnit;
            Deck5LoadedLength = Deck5Length;
            Deck5LoadedHorizon = 0;

            Deck6Product = "Stemming";
            Deck6Amount = Stemming;
            Deck6AmountUnit = "m";
            Deck6Length = Stemming;
            Deck6Horizon = 0;
            Deck6Tolerance = 0.1;
            Deck6LoadedProduct = "Stemming";
            Deck6LoadedAmount = Deck6Amount;
            Deck6LoadedAmountUnit = Deck6AmountUnit;
            Deck6LoadedLength = Deck6Length;
            Deck6LoadedHorizon = 0;

            Deck7Product = "Stemming";
            Deck7Amount = Stemming;
            Deck7AmountUnit = "m";
            Deck7Length = Stemming;
            Deck7Horizon = 0;
            Deck7Tolerance = 0.1;
            Deck7LoadedProduct = "Stemming";
            Deck7LoadedAmount = Deck7Amount;
            Deck7LoadedAmountUnit = Deck7AmountUnit;
            Deck7LoadedLength = Deck7Length;
            Deck7LoadedHorizon = 0;

            Deck8Product = "Stemming";
            Deck8Amount = Stemming;
            Deck8AmountUnit = "m";
            Deck8Length = Stemming;
            Deck8Horizon = 0;
            Deck8Tolerance = 0.1;
            Deck8LoadedProduct = "Stemming";
            Deck8LoadedAmount = Deck8Amount;
            Deck8LoadedAmountUnit = Deck8AmountUnit;
            Deck8LoadedLength = Deck8Length;
            Deck8LoadedHorizon = 0;

            // Five deck rows, numbered 0 to 4 on each hole. No HoleIndex is set on them here,
            // unlike the dip history and loading error rows.
            for (int i = 0; i < 5; i++)
            {
                RPTHoleDeck deck = new RPTHoleDeck();
                deck.SamplePopulate(i);
                _Decks.Add(deck);
            }
            for (int i = 0; i < 3; i++)
            {
                RPTInitiator initiator = new RPTInitiator();
                initiator.SamplePopulate(i);
                _Initiators.Add(initiator);
            }
            // Only seq below 20 gets dip history. In a 30-hole sample, row C has none, so layouts
            // also see holes with an empty dip list.
            if (seq < 20)
            {
                for (int i = 0; i < 8; i++)
                {
                    RPTDipHistory dip = new RPTDipHistory();
                    dip.SamplePopulate(i);
                    // Links each sample dip to this hole through its load order.
                    dip.HoleIndex = LoadOrder;
                    _DipHistory.Add(dip);
                }
            }

            // Every sample hole gets twelve loading errors, each tied back by LoadOrder.
            for (int i = 0; i < 12; i++)
            {
                RPTLoadingError loadingError = new RPTLoadingError();
                loadingError.SamplePopulate(i);
                loadingError.HoleIndex = LoadOrder;
                _LoadingError.Add(loadingError);
            }

            // Five consumption rows per hole, with no link to the hole set here.
            for (int i = 0; i < 5; i++)
            {
                RPTConsumption consumption = new RPTConsumption();
                consumption.SamplePopulate(i);
                _Consumption.Add(consumption);
            }
        }

        /// <summary>
        /// Also used by RPTHoleProximity, so changing this count changes both sample sets.
        /// </summary>
        public override int SampleSize()
        {
            return 30;
        }

        public void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Passes true to mark an explicit call. Suppressing finalization stops ~RPTHole from
        /// calling Dispose(false) later for the same object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A separate per-hole row holding only proximity minima. Its HoleIndex and HoleID identify the
    /// hole, apart from any RPTHole instance.
    /// </summary>
    [ReportDataSet]
    public class RPTHoleProximity : BaseReportItem
    {
        public int HoleIndex { get; set; }
        public string HoleID { get; set; }

        public double MinLSpacing { get; set; }
        public double MinLSpacingDepth { get; set; }

        public double MinRSpacing { get; set; }
        public double MinRSpacingDepth { get; set; }

        public double MinBurden { get; set; }
        public double MinBurdenDepth { get; set; }

        public RPTHoleProximity()
        {
        }

        /// <summary>
        /// Builds a throwaway RPTHole just to read its count, so this report's sample also has 30
        /// rows.
        /// </summary>
        public override int SampleSize()
        {
            // This is for standalone hole proximity report so we only need enough data to fill a page
            return new RPTHole().SampleSize();
        }

        /// <summary>
        /// Every sample row claims the same hole, index 1 and ID "A1", and only the figures vary.
        /// Each rises by seq / 10 from its own base. For seq 5: MinLSpacing 4.5, MinLSpacingDepth
        /// 5.5, MinRSpacing 6.5, MinRSpacingDepth 7.5, MinBurden 8.5, MinBurdenDepth 9.5.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            HoleIndex = 1;
            HoleID = "A1";
            MinLSpacing = 4 + (double)seq / 10;
            MinLSpacingDepth = 5 + (double)seq / 10;
            MinRSpacing = 6 + (double)seq / 10;
            MinRSpacingDepth = 7 + (double)seq / 10;
            MinBurden = 8 + (double)seq / 10;
            MinBurdenDepth = 9 + (double)seq / 10;
        }
    }
}
