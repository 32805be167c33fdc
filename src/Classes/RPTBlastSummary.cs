/*
 * Holds one row of blast-summary report data as a flat set of public auto-properties, with a
 * sample fill for it. Most measures come as an unnumbered figure plus numbered slots 1 to 24 of
 * the same name and type; AverageSpacing stops at slot 12, and HoleType has slots only.
 * SamplePopulate writes fixed values into the unnumbered figure and slots 1 to 12 of eleven of
 * those families, plus the two surface volumes and four totals. Every other property keeps its
 * default. SampleSize returns a constant, and neither override reads or changes any other state.
 */
namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// The attribute goes on the class as a whole, not on single properties, so whatever reads it
    /// sees the type together with every public property below; the class adds no logic beyond its
    /// two overrides.
    /// </summary>
    [ReportDataSet]
    public class RPTBlastSummary : BaseReportItem
    {
        /// <summary>
        /// HoleType1 to HoleType24 are strings that nothing in this class assigns, so they stay
        /// null on a new instance and after SamplePopulate. The numeric suffix is the only link
        /// between a HoleTypeN and the fields with the same N in the other families; no code here
        /// enforces or reads that pairing.
        /// </summary>
        public string  HoleType1            { get;set;}        
        public string  HoleType2            { get;set;}        
        public string  HoleType3            { get;set;}        
        public string  HoleType4            { get;set;}        
        public string  HoleType5            { get;set;}        
        public string  HoleType6            { get;set;}        
        public string  HoleType7            { get;set;}        
        public string  HoleType8            { get;set;}        
        public string  HoleType9            { get;set;}        
        public string  HoleType10            { get;set;}        
        public string  HoleType11            { get;set;}        
        public string  HoleType12            { get;set;}        
        /// <summary>
        /// Slots 13 to 24 of HoleType follow the same rule as 1 to 12: a caller must set them, or
        /// they read as null.
        /// </summary>
        public string  HoleType13            { get;set;}        
        public string  HoleType14            { get;set;}        
        public string  HoleType15            { get;set;}        
        public string  HoleType16            { get;set;}        
        public string  HoleType17            { get;set;}        
        public string  HoleType18            { get;set;}        
        public string  HoleType19            { get;set;}        
        public string  HoleType20            { get;set;}        
        public string  HoleType21            { get;set;}        
        public string  HoleType22            { get;set;}        
        public string  HoleType23            { get;set;}        
        public string  HoleType24            { get;set;}        


        /// <summary>
        /// NoOfHoles is the unnumbered hole count, and NoOfHoles1 to NoOfHoles24 are per-slot
        /// counts; all are int, unlike the double measures below, so they hold whole numbers only.
        /// Nothing here computes the unnumbered count from the slots: each value is stored as
        /// given.
        /// </summary>
        public int     NoOfHoles            { get;set;}          
        public int     NoOfHoles1            { get;set;}          
        public int     NoOfHoles2            { get;set;}          
        public int     NoOfHoles3            { get;set;}          
        public int     NoOfHoles4            { get;set;}          
        public int     NoOfHoles5            { get;set;}          
        public int     NoOfHoles6            { get;set;}          
        public int     NoOfHoles7            { get;set;}          
        public int     NoOfHoles8            { get;set;}          
        public int     NoOfHoles9            { get;set;}          
        public int     NoOfHoles10          { get;set;}          
        public int     NoOfHoles11          { get;set;}          
        public int     NoOfHoles12          { get;set;}          
        /// <summary>
        /// NoOfHoles13 to NoOfHoles24 are never written by SamplePopulate, so in sample data they
        /// read as 0 while slots 1 to 12 carry 101 to 112.
        /// </summary>
        public int     NoOfHoles13          { get;set;}          
        public int     NoOfHoles14          { get;set;}          
        public int     NoOfHoles15          { get;set;}          
        public int     NoOfHoles16          { get;set;}          
        public int     NoOfHoles17          { get;set;}          
        public int     NoOfHoles18          { get;set;}          
        public int     NoOfHoles19          { get;set;}          
        public int     NoOfHoles20          { get;set;}          
        public int     NoOfHoles21          { get;set;}          
        public int     NoOfHoles22          { get;set;}          
        public int     NoOfHoles23          { get;set;}          
        public int     NoOfHoles24          { get;set;}          
        /// <summary>
        /// BlastholeLength and its 24 slots are independent doubles with no range checks; negative
        /// or NaN values would be kept as set, because these are plain auto-properties.
        /// </summary>
        public double  BlastholeLength      { get;set;}          
        public double  BlastholeLength1      { get;set;}          
        public double  BlastholeLength2      { get;set;}          
        public double  BlastholeLength3      { get;set;}          
        public double  BlastholeLength4      { get;set;}          
        public double  BlastholeLength5      { get;set;}          
        public double  BlastholeLength6      { get;set;}          
        public double  BlastholeLength7      { get;set;}          
        public double  BlastholeLength8      { get;set;}          
        public double  BlastholeLength9      { get;set;}          
        public double  BlastholeLength10    { get;set;}          
        public double  BlastholeLength11    { get;set;}          
        public double  BlastholeLength12    { get;set;}          
        /// <summary>
        /// From slot 13 onward, BlastholeLength and the families below it are left at 0.0 by the
        /// sample fill, in the same way as the NoOfHoles slots.
        /// </summary>
        public double  BlastholeLength13    { get;set;}          
        public double  BlastholeLength14    { get;set;}          
        public double  BlastholeLength15    { get;set;}          
        public double  BlastholeLength16    { get;set;}          
        public double  BlastholeLength17    { get;set;}          
        public double  BlastholeLength18    { get;set;}          
        public double  BlastholeLength19    { get;set;}          
        public double  BlastholeLength20    { get;set;}          
        public double  BlastholeLength21    { get;set;}          
        public double  BlastholeLength22    { get;set;}          
        public double  BlastholeLength23    { get;set;}          
        public double  BlastholeLength24    { get;set;}          
        /// <summary>
        /// AverageHoleDepth is stored here as a given number, not averaged from any other property;
        /// the class holds no per-hole data from which it could be derived.
        /// </summary>
        public double  AverageHoleDepth    { get;set;}          
        public double  AverageHoleDepth1    { get;set;}          
        public double  AverageHoleDepth2    { get;set;}          
        public double  AverageHoleDepth3    { get;set;}          
        public double  AverageHoleDepth4    { get;set;}          
        public double  AverageHoleDepth5    { get;set;}          
        public double  AverageHoleDepth6    { get;set;}          
        public double  AverageHoleDepth7    { get;set;}          
        public double  AverageHoleDepth8    { get;set;}          
        public double  AverageHoleDepth9    { get;set;}          
        public double  AverageHoleDepth10    { get;set;}          
        public double  AverageHoleDepth11    { get;set;}          
        public double  AverageHoleDepth12    { get;set;}          
        /// <summary>
        /// The unnumbered DrillingMeters is declared between AverageHoleDepth12 and
        /// AverageHoleDepth13. It belongs with DrillingMeters1 to DrillingMeters24 below by name
        /// alone, and nothing in this class depends on where it is declared.
        /// </summary>
        public double  DrillingMeters       { get;set;}          
        public double  AverageHoleDepth13    { get;set;}          
        public double  AverageHoleDepth14    { get;set;}          
        public double  AverageHoleDepth15    { get;set;}          
        public double  AverageHoleDepth16    { get;set;}          
        public double  AverageHoleDepth17    { get;set;}          
        public double  AverageHoleDepth18    { get;set;}          
        public double  AverageHoleDepth19    { get;set;}          
        public double  AverageHoleDepth20   { get;set;}          
        public double  AverageHoleDepth21   { get;set;}          
        public double  AverageHoleDepth22   { get;set;}          
        public double  AverageHoleDepth23   { get;set;}          
        public double  AverageHoleDepth24   { get;set;}          
        /// <summary>
        /// DrillingMeters1 to DrillingMeters24 are the numbered slots matching the unnumbered
        /// DrillingMeters above; SamplePopulate fills slots 1 to 12 only.
        /// </summary>
        public double  DrillingMeters1       { get;set;}          
        public double  DrillingMeters2       { get;set;}          
        public double  DrillingMeters3       { get;set;}          
        public double  DrillingMeters4       { get;set;}          
        public double  DrillingMeters5       { get;set;}          
        public double  DrillingMeters6       { get;set;}          
        public double  DrillingMeters7       { get;set;}          
        public double  DrillingMeters8       { get;set;}          
        public double  DrillingMeters9       { get;set;}          
        public double  DrillingMeters10      { get;set;}          
        public double  DrillingMeters11      { get;set;}          
        public double  DrillingMeters12      { get;set;}          
        public double  DrillingMeters13      { get;set;}          
        public double  DrillingMeters14      { get;set;}          
        public double  DrillingMeters15      { get;set;}          
        public double  DrillingMeters16      { get;set;}          
        public double  DrillingMeters17      { get;set;}          
        public double  DrillingMeters18      { get;set;}          
        public double  DrillingMeters19      { get;set;}          
        public double  DrillingMeters20      { get;set;}          
        public double  DrillingMeters21      { get;set;}          
        public double  DrillingMeters22      { get;set;}          
        public double  DrillingMeters23      { get;set;}          
        public double  DrillingMeters24      { get;set;}          
        /// <summary>
        /// BlastHoleVolumeExc and BlastHoleVolumeBlasted below are separate families of 25 doubles
        /// each; no property here is computed from the other family, so keeping them consistent is
        /// up to whoever sets them.
        /// </summary>
        public double  BlastHoleVolumeExc   { get;set;}        
        public double  BlastHoleVolumeExc1   { get;set;}        
        public double  BlastHoleVolumeExc2   { get;set;}        
        public double  BlastHoleVolumeExc3   { get;set;}        
        public double  BlastHoleVolumeExc4   { get;set;}        
        public double  BlastHoleVolumeExc5   { get;set;}        
        public double  BlastHoleVolumeExc6   { get;set;}        
        public double  BlastHoleVolumeExc7   { get;set;}        
        public double  BlastHoleVolumeExc8   { get;set;}        
        public double  BlastHoleVolumeExc9   { get;set;}        
        public double  BlastHoleVolumeExc10  { get;set;}        
        public double  BlastHoleVolumeExc11  { get;set;}        
        public double  BlastHoleVolumeExc12  { get;set;}        
        public double  BlastHoleVolumeExc13  { get;set;}        
        public double  BlastHoleVolumeExc14  { get;set;}        
        public double  BlastHoleVolumeExc15  { get;set;}        
        public double  BlastHoleVolumeExc16  { get;set;}        
        public double  BlastHoleVolumeExc17  { get;set;}        
        public double  BlastHoleVolumeExc18  { get;set;}        
        public double  BlastHoleVolumeExc19  { get;set;}        
        public double  BlastHoleVolumeExc20 { get;set;}        
        public double  BlastHoleVolumeExc21 { get;set;}        
        public double  BlastHoleVolumeExc22 { get;set;}        
        public double  BlastHoleVolumeExc23 { get;set;}        
        public double  BlastHoleVolumeExc24 { get;set;}        
        /// <summary>
        /// BlastHoleVolumeBlasted has the same unnumbered-plus-24-slot layout as BlastHoleVolumeExc
        /// and the same partial sample fill, with slots 1 to 12 set and 13 to 24 left at 0.0.
        /// </summary>
        public double  BlastHoleVolumeBlasted   { get;set;}        
        public double  BlastHoleVolumeBlasted1   { get;set;}        
        public double  BlastHoleVolumeBlasted2   { get;set;}        
        public double  BlastHoleVolumeBlasted3   { get;set;}        
        public double  BlastHoleVolumeBlasted4   { get;set;}        
        public double  BlastHoleVolumeBlasted5   { get;set;}        
        public double  BlastHoleVolumeBlasted6   { get;set;}        
        public double  BlastHoleVolumeBlasted7   { get;set;}        
        public double  BlastHoleVolumeBlasted8   { get;set;}        
        public double  BlastHoleVolumeBlasted9   { get;set;}        
        public double  BlastHoleVolumeBlasted10   { get;set;}        
        public double  BlastHoleVolumeBlasted11   { get;set;}        
        public double  BlastHoleVolumeBlasted12   { get;set;}        
        public double  BlastHoleVolumeBlasted13   { get;set;}        
        public double  BlastHoleVolumeBlasted14   { get;set;}        
        public double  BlastHoleVolumeBlasted15   { get;set;}        
        public double  BlastHoleVolumeBlasted16   { get;set;}        
        public double  BlastHoleVolumeBlasted17   { get;set;}        
        public double  BlastHoleVolumeBlasted18   { get;set;}        
        public double  BlastHoleVolumeBlasted19   { get;set;}        
        public double  BlastHoleVolumeBlasted20  { get;set;}        
        public double  BlastHoleVolumeBlasted21  { get;set;}        
        public double  BlastHoleVolumeBlasted22  { get;set;}        
        public double  BlastHoleVolumeBlasted23  { get;set;}        
        public double  BlastHoleVolumeBlasted24  { get;set;}        
        /// <summary>
        /// No line in SamplePopulate assigns BlastHoleDesignVolume or any of its slots, so every
        /// one of these 25 values reads as 0.0 in sample data unless set elsewhere.
        /// </summary>
        public double  BlastHoleDesignVolume   { get;set;}       
        public double  BlastHoleDesignVolume1   { get;set;}       
        public double  BlastHoleDesignVolume2   { get;set;}       
        public double  BlastHoleDesignVolume3   { get;set;}       
        public double  BlastHoleDesignVolume4   { get;set;}       
        public double  BlastHoleDesignVolume5   { get;set;}       
        public double  BlastHoleDesignVolume6   { get;set;}       
        public double  BlastHoleDesignVolume7   { get;set;}       
        public double  BlastHoleDesignVolume8   { get;set;}       
        public double  BlastHoleDesignVolume9   { get;set;}       
        public double  BlastHoleDesignVolume10   { get;set;}       
        public double  BlastHoleDesignVolume11   { get;set;}       
        public double  BlastHoleDesignVolume12   { get;set;}       
        public double  BlastHoleDesignVolume13   { get;set;}       
        public double  BlastHoleDesignVolume14   { get;set;}       
        public double  BlastHoleDesignVolume15   { get;set;}       
        public double  BlastHoleDesignVolume16   { get;set;}       
        public double  BlastHoleDesignVolume17   { get;set;}       
        public double  BlastHoleDesignVolume18   { get;set;}       
        public double  BlastHoleDesignVolume19   { get;set;}       
        public double  BlastHoleDesignVolume20  { get;set;}      
        public double  BlastHoleDesignVolume21  { get;set;}      
        public double  BlastHoleDesignVolume22  { get;set;}      
        public double  BlastHoleDesignVolume23  { get;set;}      
        public double  BlastHoleDesignVolume24  { get;set;}      
        /// <summary>
        /// BlastHoleDrilledVolume and its 24 slots are likewise never given sample values, so they
        /// stay at 0.0 after SamplePopulate.
        /// </summary>
        public double  BlastHoleDrilledVolume   { get;set;}       
        public double BlastHoleDrilledVolume1   { get;set;}       
        public double BlastHoleDrilledVolume2   { get;set;}       
        public double BlastHoleDrilledVolume3   { get;set;}       
        public double BlastHoleDrilledVolume4   { get;set;}       
        public double BlastHoleDrilledVolume5   { get;set;}       
        public double BlastHoleDrilledVolume6   { get;set;}       
        public double BlastHoleDrilledVolume7   { get;set;}       
        public double BlastHoleDrilledVolume8   { get;set;}       
        public double BlastHoleDrilledVolume9   { get;set;}       
        public double BlastHoleDrilledVolume10  { get;set;}       
        public double BlastHoleDrilledVolume11  { get;set;}       
        public double BlastHoleDrilledVolume12  { get;set;}       
        public double BlastHoleDrilledVolume13  { get;set;}       
        public double BlastHoleDrilledVolume14  { get;set;}       
        public double BlastHoleDrilledVolume15  { get;set;}       
        public double BlastHoleDrilledVolume16  { get;set;}       
        public double BlastHoleDrilledVolume17  { get;set;}       
        public double BlastHoleDrilledVolume18  { get;set;}       
        public double BlastHoleDrilledVolume19  { get;set;}       
        public double BlastHoleDrilledVolume20   { get;set;}      
        public double BlastHoleDrilledVolume21   { get;set;}      
        public double BlastHoleDrilledVolume22   { get;set;}      
        public double BlastHoleDrilledVolume23   { get;set;}      
        public double BlastHoleDrilledVolume24   { get;set;}      
        /// <summary>
        /// BlastSurfVolumeBlasted and BlastSurfVolumeExc are single values with no numbered slots,
        /// unlike the BlastHoleVolume families above them.
        /// </summary>
        public double BlastSurfVolumeBlasted{ get;set;}        
        public double BlastSurfVolumeExc{ get;set;}        
        /// <summary>
        /// AverageBenchHeight is a stored figure like AverageHoleDepth; it has 24 slots, and the
        /// sample fill sets the unnumbered value and slots 1 to 12.
        /// </summary>
        public double AverageBenchHeight { get;set;}         
        public double AverageBenchHeight1 { get;set;}         
        public double AverageBenchHeight2 { get;set;}         
        public double AverageBenchHeight3 { get;set;}         
        public double AverageBenchHeight4 { get;set;}         
        public double AverageBenchHeight5 { get;set;}         
        public double AverageBenchHeight6 { get;set;}         
        public double AverageBenchHeight7 { get;set;}         
        public double AverageBenchHeight8 { get;set;}         
        public double AverageBenchHeight9 { get;set;}         
        public double AverageBenchHeight10 { get;set;}         
        public double AverageBenchHeight11 { get;set;}         
        public double AverageBenchHeight12 { get;set;}         
        public double AverageBenchHeight13 { get;set;}         
        public double AverageBenchHeight14 { get;set;}         
        public double AverageBenchHeight15 { get;set;}         
        public double AverageBenchHeight16 { get;set;}         
        public double AverageBenchHeight17 { get;set;}         
        public double AverageBenchHeight18 { get;set;}         
        public double AverageBenchHeight19 { get;set;}         
        public double AverageBenchHeight20 { get;set;}         
        public double AverageBenchHeight21 { get;set;}         
        public double AverageBenchHeight22 { get;set;}         
        public double AverageBenchHeight23 { get;set;}         
        public double AverageBenchHeight24 { get;set;}         
        /// <summary>
        /// PFExc and its slots are plain doubles. No division happens in this class, so a zero
        /// volume elsewhere cannot cause an error here; whatever ratio a caller computes is simply
        /// stored.
        /// </summary>
        public double PFExc             { get;set;}       
        public double PFExc1             { get;set;}       
        public double PFExc2             { get;set;}       
        public double PFExc3             { get;set;}       
        public double PFExc4             { get;set;}       
        public double PFExc5             { get;set;}       
        public double PFExc6             { get;set;}       
        public double PFExc7             { get;set;}       
        public double PFExc8             { get;set;}       
        public double PFExc9             { get;set;}       
        public double PFExc10            { get;set;}       
        public double PFExc11            { get;set;}       
        public double PFExc12            { get;set;}       
        public double PFExc13            { get;set;}       
        public double PFExc14            { get;set;}       
        public double PFExc15            { get;set;}       
        public double PFExc16            { get;set;}       
        public double PFExc17            { get;set;}       
        public double PFExc18            { get;set;}       
        public double PFExc19            { get;set;}       
        public double PFExc20           { get;set;}       
        public double PFExc21           { get;set;}       
        public double PFExc22           { get;set;}       
        public double PFExc23           { get;set;}       
        public double PFExc24           { get;set;}       
        /// <summary>
        /// PFBlasted mirrors PFExc in layout and in sample values, slot for slot, so sample data
        /// cannot show any difference between the two families.
        /// </summary>
        public double PFBlasted         { get;set;}       
        public double PFBlasted1         { get;set;}       
        public double PFBlasted2         { get;set;}       
        public double PFBlasted3         { get;set;}       
        public double PFBlasted4         { get;set;}       
        public double PFBlasted5         { get;set;}       
        public double PFBlasted6         { get;set;}       
        public double PFBlasted7         { get;set;}       
        public double PFBlasted8         { get;set;}       
        public double PFBlasted9         { get;set;}       
        public double PFBlasted10        { get;set;}       
        public double PFBlasted11        { get;set;}       
        public double PFBlasted12        { get;set;}       
        public double PFBlasted13        { get;set;}       
        public double PFBlasted14        { get;set;}       
        public double PFBlasted15        { get;set;}       
        public double PFBlasted16        { get;set;}       
        public double PFBlasted17        { get;set;}       
        public double PFBlasted18        { get;set;}       
        public double PFBlasted19        { get;set;}       
        public double PFBlasted20       { get;set;}       
        public double PFBlasted21       { get;set;}       
        public double PFBlasted22       { get;set;}       
        public double PFBlasted23       { get;set;}       
        public double PFBlasted24       { get;set;}       
        /// <summary>
        /// AverageBurden has the full 24 slots; the sample fill sets the unnumbered value and slots
        /// 1 to 12.
        /// </summary>
        public double AverageBurden           { get;set;}        
        public double AverageBurden1           { get;set;}        
        public double AverageBurden2           { get;set;}        
        public double AverageBurden3           { get;set;}        
        public double AverageBurden4           { get;set;}        
        public double AverageBurden5           { get;set;}        
        public double AverageBurden6           { get;set;}        
        public double AverageBurden7           { get;set;}        
        public double AverageBurden8           { get;set;}        
        public double AverageBurden9           { get;set;}        
        public double AverageBurden10          { get;set;}        
        public double AverageBurden11          { get;set;}        
        public double AverageBurden12          { get;set;}        
        public double AverageBurden13          { get;set;}        
        public double AverageBurden14          { get;set;}        
        public double AverageBurden15          { get;set;}        
        public double AverageBurden16          { get;set;}        
        public double AverageBurden17          { get;set;}        
        public double AverageBurden18          { get;set;}        
        public double AverageBurden19          { get;set;}        
        public double AverageBurden20         { get;set;}        
        public double AverageBurden21         { get;set;}        
        public double AverageBurden22         { get;set;}        
        public double AverageBurden23         { get;set;}        
        public double AverageBurden24         { get;set;}        
        /// <summary>
        /// AverageSpacing has only the unnumbered value and slots 1 to 12, so code that expects
        /// slot 13 to 24 names for every family will find none here. Because all 13 of these
        /// properties get sample values, this is the one numbered family that SamplePopulate covers
        /// completely.
        /// </summary>
        public double AverageSpacing          { get;set;}        
        public double AverageSpacing1          { get;set;}        
        public double AverageSpacing2          { get;set;}        
        public double AverageSpacing3          { get;set;}        
        public double AverageSpacing4          { get;set;}        
        public double AverageSpacing5          { get;set;}        
        public double AverageSpacing6          { get;set;}        
        public double AverageSpacing7          { get;set;}        
        public double AverageSpacing8          { get;set;}        
        public double AverageSpacing9          { get;set;}        
        public double AverageSpacing10         { get;set;}        
        public double AverageSpacing11         { get;set;}        
        public double AverageSpacing12         { get;set;}        
        /// <summary>
        /// PFDesign and its 24 slots are never set by SamplePopulate, so in sample data all 25 read
        /// as 0.0.
        /// </summary>
        public double PFDesign          { get;set;}        
        public double PFDesign1         { get;set;}        
        public double PFDesign2         { get;set;}        
        public double PFDesign3         { get;set;}        
        public double PFDesign4         { get;set;}        
        public double PFDesign5         { get;set;}        
        public double PFDesign6         { get;set;}        
        public double PFDesign7         { get;set;}        
        public double PFDesign8         { get;set;}        
        public double PFDesign9         { get;set;}       
        public double PFDesign10         { get;set;}       
        public double PFDesign11         { get;set;}       
        public double PFDesign12         { get;set;}       
        public double PFDesign13         { get;set;}       
        public double PFDesign14         { get;set;}       
        public double PFDesign15         { get;set;}       
        public double PFDesign16         { get;set;}       
        public double PFDesign17         { get;set;}       
        public double PFDesign18         { get;set;}       
        public double PFDesign19         { get;set;}       
        public double PFDesign20        { get;set;}       
        public double PFDesign21        { get;set;}       
        public double PFDesign22        { get;set;}       
        public double PFDesign23        { get;set;}       
        public double PFDesign24        { get;set;}       
        /// <summary>
        /// PFActual and its 24 slots are also left unset by the sample fill and read as 0.0.
        /// </summary>
        public double PFActual          { get;set;}        
        public double PFActual1          { get;set;}        
        public double PFActual2          { get;set;}        
        public double PFActual3          { get;set;}        
        public double PFActual4          { get;set;}        
        public double PFActual5          { get;set;}        
        public double PFActual6          { get;set;}        
        public double PFActual7          { get;set;}        
        public double PFActual8          { get;set;}        
        public double PFActual9          { get;set;}        
        public double PFActual10         { get;set;}        
        public double PFActual11         { get;set;}        
        public double PFActual12         { get;set;}        
        public double PFActual13         { get;set;}        
        public double PFActual14         { get;set;}        
        public double PFActual15         { get;set;}        
        public double PFActual16         { get;set;}        
        public double PFActual17         { get;set;}        
        public double PFActual18         { get;set;}        
        public double PFActual19         { get;set;}        
        public double PFActual20        { get;set;}        
        public double PFActual21        { get;set;}        
        public double PFActual22        { get;set;}        
        public double PFActual23        { get;set;}        
        public double PFActual24        { get;set;}        
        /// <summary>
        /// The four totals are single doubles with no numbered slots; nothing here ties them to the
        /// per-slot families or to each other.
        /// </summary>
        public double TotalExplandPrimers{get;set;}
        public double TotalExplosives{get;set;}
        public double TotalStemming{get;set;}
        /// <summary>
        /// TotalStemmingAlt is stored next to TotalStemming with no relation enforced between them;
        /// in sample data they differ (3000 against 9000).
        /// </summary>
        public double TotalStemmingAlt{get;set;}
        /// <summary>
        /// NumPotentialMisfires is an int that SamplePopulate does not assign, so sample data shows
        /// 0.
        /// </summary>
        public int NumPotentialMisfires { get; set; }
        /// <summary>
        /// The empty public parameterless constructor leaves every property at its default: null
        /// for the HoleType strings and 0 for every int and double.
        /// </summary>
        public RPTBlastSummary() { }

        /// <summary>
        /// SamplePopulate ignores seq, so each call writes the same constants whatever number is
        /// passed. It only assigns the properties listed below. On an instance whose other
        /// properties were already set, values such as PFDesign, BlastHoleDesignVolume, the
        /// HoleType strings and every slot from 13 up keep what they held; calling it again
        /// overwrites only the listed ones.
        /// </summary>
        public override void SamplePopulate(int seq)
        {
            // The unnumbered count is set on its own to 999, while slots 1 to 12 follow 100 plus
            // the slot number (101 to 112), whose sum is 1278. Sample data therefore shows no sum
            // relation between the unnumbered value and its slots.
            NoOfHoles               = 999;
            NoOfHoles1              = 101;
            NoOfHoles2              = 102;
            NoOfHoles3              = 103;
            NoOfHoles4              = 104;
            NoOfHoles5              = 105;
            NoOfHoles6              = 106;
            NoOfHoles7              = 107;
            NoOfHoles8              = 108;
            NoOfHoles9              = 109;
            NoOfHoles10              = 110;
            NoOfHoles11              = 111;
            NoOfHoles12              = 112;
            // For slots 1 to 9 the sample length is the slot number times 1.1 (slot 3 gives 3.3,
            // slot 9 gives 9.9); slots 10 to 12 switch to 10.1, 11.1 and 12.1, and the unnumbered
            // value is 99.9.
            BlastholeLength         = 99.9;
            BlastholeLength1        = 1.1;
            BlastholeLength2        = 2.2;
            BlastholeLength3        = 3.3;
            BlastholeLength4        = 4.4;
            BlastholeLength5        = 5.5;
            BlastholeLength6        = 6.6;
            BlastholeLength7        = 7.7;
            BlastholeLength8        = 8.8;
            BlastholeLength9        = 9.9;
            BlastholeLength10        = 10.1;
            BlastholeLength11        = 11.1;
            BlastholeLength12        = 12.1;
            // AverageHoleDepth sample values use the same scheme as BlastholeLength, giving 99.9
            // for the unnumbered value and small per-slot values.
            AverageHoleDepth        = 99.9;
            AverageHoleDepth1        = 1.1;
            AverageHoleDepth2        = 2.2;
            AverageHoleDepth3        = 3.3;
            AverageHoleDepth4        = 4.4;
            AverageHoleDepth5        = 5.5;
            AverageHoleDepth6        = 6.6;
            AverageHoleDepth7        = 7.7;
            AverageHoleDepth8        = 8.8;
            AverageHoleDepth9        = 9.8;
            AverageHoleDepth10       = 10.1;
            AverageHoleDepth11       = 11.1;
            AverageHoleDepth12       = 12.1;
            // DrillingMeters slots 1 to 9 are 1000 plus the slot number times 1.1 (slot 1 gives
            // 1001.1, slot 9 gives 1009.9); slots 10 to 12 are 1010.1, 1011.1 and 1012.1, and the
            // unnumbered value is 9999.9.
            DrillingMeters          = 9999.9;
            DrillingMeters1          = 1001.1;
            DrillingMeters2          = 1002.2;
            DrillingMeters3          = 1003.3;
            DrillingMeters4          = 1004.4;
            DrillingMeters5          = 1005.5;
            DrillingMeters6          = 1006.6;
            DrillingMeters7          = 1007.7;
            DrillingMeters8          = 1008.8;
            DrillingMeters9          = 1009.9;
            DrillingMeters10          = 1010.1;
            DrillingMeters11          = 1011.1;
            DrillingMeters12          = 1012.1;
            // BlastHoleVolumeExc slots 1 to 8 are 100 plus 1.1 times the slot number (slot 4 gives
            // 104.4); the unnumbered value is 999.9.
            BlastHoleVolumeExc      = 999.9;
            BlastHoleVolumeExc1      = 101.1;
            BlastHoleVolumeExc2      = 102.2;
            BlastHoleVolumeExc3      = 103.3;
            BlastHoleVolumeExc4      = 104.4;
            BlastHoleVolumeExc5      = 105.5;
            BlastHoleVolumeExc6      = 106.6;
            BlastHoleVolumeExc7      = 107.7;
            BlastHoleVolumeExc8      = 108.8;
            BlastHoleVolumeExc9      = 109.8;
            BlastHoleVolumeExc10      = 110.8;
            BlastHoleVolumeExc11      = 111.8;
            BlastHoleVolumeExc12      = 112.8;
            // BlastHoleVolumeBlasted gets sample values close to BlastHoleVolumeExc's, so any
            // layout showing both sees similar but separately assigned numbers.
            BlastHoleVolumeBlasted  = 999.9;
            BlastHoleVolumeBlasted1  = 101.1;
            BlastHoleVolumeBlasted2  = 102.2;
            BlastHoleVolumeBlasted3  = 103.3;
            BlastHoleVolumeBlasted4  = 104.4;
            BlastHoleVolumeBlasted5  = 105.5;
            BlastHoleVolumeBlasted6  = 106.6;
            BlastHoleVolumeBlasted7  = 107.7;
            BlastHoleVolumeBlasted8  = 108.8;
            BlastHoleVolumeBlasted9  = 109.9;
            BlastHoleVolumeBlasted10  = 110.1;
            BlastHoleVolumeBlasted11  = 111.1;
            BlastHoleVolumeBlasted12  = 112.1;
            // Both surface volumes take the same sample value, 999.9, which also matches the
            // unnumbered hole volumes above.
            BlastSurfVolumeBlasted  = 999.9;
            BlastSurfVolumeExc      = 999.9;
            // AverageBenchHeight uses the 99.9 and 1.1-to-12.1 pattern shared with the length and
            // depth families.
            AverageBenchHeight      = 99.9;
            AverageBenchHeight1      = 1.1;
            AverageBenchHeight2      = 2.2;
            AverageBenchHeight3      = 3.3;
            AverageBenchHeight4      = 4.4;
            AverageBenchHeight5      = 5.5;
            AverageBenchHeight6      = 6.6;
            AverageBenchHeight7      = 7.7;
            AverageBenchHeight8      = 8.8;
            AverageBenchHeight9      = 9.9;
            AverageBenchHeight10      = 10.1;
            AverageBenchHeight11      = 11.1;
            AverageBenchHeight12      = 12.1;
            // PFExc slots are 1 plus the slot number divided by 100 (slot 5 gives 1.05, slot 12
            // gives 1.12), with the unnumbered value at 1.99, so each sample slot shows a distinct
            // two-decimal value.
            PFExc                   = 1.99;
            PFExc1                  = 1.01;
            PFExc2                  = 1.02;
            PFExc3                  = 1.03;
            PFExc4                  = 1.04;
            PFExc5                  = 1.05;
            PFExc6                  = 1.06;
            PFExc7                  = 1.07;
            PFExc8                  = 1.08;
            PFExc9                  = 1.09;
            PFExc10                  = 1.10;
            PFExc11                  = 1.11;
            PFExc12                  = 1.12;
            // PFBlasted gets exactly the same sample values as PFExc, slot for slot.
            PFBlasted               = 1.99;
            PFBlasted1               = 1.01;
            PFBlasted2               = 1.02;
            PFBlasted3               = 1.03;
            PFBlasted4               = 1.04;
            PFBlasted5               = 1.05;
            PFBlasted6               = 1.06;
            PFBlasted7               = 1.07;
            PFBlasted8               = 1.08;
            PFBlasted9               = 1.09;
            PFBlasted10               = 1.10;
            PFBlasted11               = 1.11;
            PFBlasted12               = 1.12;
            // AverageBurden uses the 99.9 base and the 1.1-to-12.1 slot pattern.
            AverageBurden           = 99.9;
            AverageBurden1           = 1.1;
            AverageBurden2           = 2.2;
            AverageBurden3           = 3.3;
            AverageBurden4           = 4.4;
            AverageBurden5           = 5.5;
            AverageBurden6           = 6.6;
            AverageBurden7           = 7.7;
            AverageBurden8           = 8.8;
            AverageBurden9           = 9.9;
            AverageBurden10          = 10.1;
            AverageBurden11          = 11.1;
            AverageBurden12          = 12.1;
            // These assignments reach every AverageSpacing property, since the family has only
            // slots 1 to 12 besides the unnumbered value.
            AverageSpacing          = 99.9;
            AverageSpacing1          = 1.1;
            AverageSpacing2          = 2.2;
            AverageSpacing3          = 3.3;
            AverageSpacing4          = 4.4;
            AverageSpacing5          = 5.5;
            AverageSpacing6          = 6.6;
            AverageSpacing7          = 7.7;
            AverageSpacing8          = 8.8;
            AverageSpacing9          = 9.9;
            AverageSpacing10          = 10.1;
            AverageSpacing11          = 11.1;
            AverageSpacing12          = 12.1;
            // The totals take large round sample numbers (193000, 200000, 3000, 9000) that are not
            // derived from any per-slot value set above.
            TotalExplandPrimers     = 193000;
            TotalExplosives         = 200000;
            TotalStemming           = 3000;
            TotalStemmingAlt          = 9000;
            
        }

        /// <summary>
        /// SampleSize returns a fixed count that depends on no state, no argument and nothing set
        /// by SamplePopulate.
        /// </summary>
        public override int SampleSize()
        {
            // The constant 1 is returned the same on every call, whether or not SamplePopulate has
            // run on this instance.
            return 1;
        }
    }
}
