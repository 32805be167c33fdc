/*
 * Holds one set of blast design values for a report data set: a target, an upper limit and a lower
 * limit for each hole measure, plus tolerances and drill details. The whole set is repeated under
 * a FrontRow prefix so the front row carries its own figures. Values arrive through the long
 * positional constructor, through the property setters, or from SamplePopulate, which fills fixed
 * figures in place of real data. Nothing here reads, derives or checks the values; the class only
 * carries them.
 */
using Adapa.Utils;


namespace Galmevo.SPReporting.Classes
{
	/// <summary>
	/// The ReportDataSet attribute comes from Adapa.Utils; the SamplePopulate and SampleSize
	/// overrides below supply the sample data members that BaseReportItem declares.
	/// </summary>
	[ReportDataSet]
	public class RPTDesignData : BaseReportItem
	{
		/// <summary>
		/// Target values for the standard holes. Each has Max and Min counterparts below, but the
		/// class never enforces Min &lt;= target &lt;= Max, so a consumer must not assume that
		/// order unless the source guarantees it.
		/// </summary>
		public double Burden { get; set; }
		public double Spacing { get; set; }
		public double Angle { get; set; }
		public double Subdrill { get; set; }
		public double BenchHeight { get; set; }
		public double TargetPF { get; set; }
		public double Stemming { get; set; }

		/// <summary>
		/// MaxSideAngle and MinSideAngle have no matching target property; only the limits are
		/// carried for side angle.
		/// </summary>
		public double MaxBurden { get; set; }
		public double MaxSpacing { get; set; }
		public double MaxAngle { get; set; }
		public double MaxSubdrill { get; set; }
		public double MaxBenchHeight { get; set; }
		public double MaxTargetPF { get; set; }
		public double MaxStemming { get; set; }
		public double MaxSideAngle { get; set; }

		public double MinBurden { get; set; }
		public double MinSpacing { get; set; }
		public double MinAngle { get; set; }
		public double MinSubdrill { get; set; }
		public double MinBenchHeight { get; set; }
		public double MinTargetPF { get; set; }
		public double MinStemming { get; set; }
		public double MinSideAngle { get; set; }

		/// <summary>
		/// These apply to the standard holes only. The FrontRow counterparts further down are
		/// separate values and can differ, as the sample tolerances show: 0.4 against 0.2 for
		/// backfill.
		/// </summary>
		public double BackfillTolerance { get; set; }
		public double RedrillTolerance { get; set; }
		public string DrillName { get; set; }
		public double DrillDiameter { get; set; }

		/// <summary>
		/// Front-row copy of the standard set, property for property, including its own Max and Min
		/// limits, tolerances and drill.
		/// </summary>
		public double FrontRowBurden { get; set; }
		public double FrontRowSpacing { get; set; }
		public double FrontRowAngle { get; set; }
		public double FrontRowSubdrill { get; set; }
		public double FrontRowBenchHeight { get; set; }
		public double FrontRowTargetPF { get; set; }
		public double FrontRowStemming { get; set; }

		public double FrontRowMaxBurden { get; set; }
		public double FrontRowMaxSpacing { get; set; }
		public double FrontRowMaxAngle { get; set; }
		public double FrontRowMaxSubdrill { get; set; }
		public double FrontRowMaxBenchHeight { get; set; }
		public double FrontRowMaxTargetPF { get; set; }
		public double FrontRowMaxStemming { get; set; }
		public double FrontRowMaxSideAngle { get; set; }

		public double FrontRowMinBurden { get; set; }
		public double FrontRowMinSpacing { get; set; }
		public double FrontRowMinAngle { get; set; }
		public double FrontRowMinSubdrill { get; set; }
		public double FrontRowMinBenchHeight { get; set; }
		public double FrontRowMinTargetPF { get; set; }
		public double FrontRowMinStemming { get; set; }
		public double FrontRowMinSideAngle { get; set; }

		public double FrontRowBackfillTolerance { get; set; }
		public double FrontRowRedrillTolerance { get; set; }
		public string FrontRowDrillName { get; set; }
		public double FrontRowDrillDiameter { get; set; }

		/// <summary>
		/// The two loading tolerances are the only values with no FrontRow counterpart.
		/// </summary>
		public double ChargeLoadingTolerance { get; set; }
		public double DeckLoadingTolerance { get; set; }

		/// <summary>
		/// Leaves every double at 0 and both drill names null, so set properties or call
		/// SamplePopulate before use.
		/// </summary>
		public RPTDesignData() {}

		/// <summary>
		/// Assigns every property from a positional argument. The parameter order does not follow
		/// the property order: frontRowStemming comes after frontRowMaxTargetPF rather than after
		/// frontRowTargetPF. A caller that copies the property list positionally will therefore
		/// shift values, while named arguments avoid this.
		/// </summary>
		public RPTDesignData(double burden, double spacing, double angle, double subdrill, double benchHeight, double targetPF,
						double stemming, double maxBurden, double maxSpacing, double maxAngle, double maxSubdrill, double maxBenchHeight,
						double maxTargetPF, double maxStemming, double maxSideAngle, double minBurden, double minSpacing, double minAngle,
						double minSubdrill, double minBenchHeight, double minTargetPF, double minStemming, double minSideAngle,
						double backfillTolerance, double redrillTolerance, string drillName, double drillDiameter, double frontRowBurden, double frontRowSpacing,
						double frontRowAngle, double frontRowSubdrill, double frontRowBenchHeight, double frontRowTargetPF, double frontRowMaxBurden,
						double frontRowMaxSpacing, double frontRowMaxAngle, double frontRowMaxSubdrill, double frontRowMaxBenchHeight,	double frontRowMaxTargetPF,
						double frontRowStemming, double frontRowMaxStemming, double frontRowMaxSideAngle, double frontRowMinBurden, double frontRowMinSpacing,
						double frontRowMinAngle, double frontRowMinSubdrill, double frontRowMinBenchHeight, double frontRowMinTargetPF, double frontRowMinStemming, double frontRowMinSideAngle,
						double frontRowBackfillTolerance, double frontRowRedrillTolerance, string frontRowDrillName,	double frontRowDrillDiameter, double chargeLoadingTolerance, double deckLoadingTolerance)
		{
			Burden = burden;
			Spacing = spacing;
			Angle = angle;
			Subdrill = subdrill;
			BenchHeight = benchHeight;
			TargetPF = targetPF;
			Stemming = stemming;

			MaxBurden = maxBurden;
			MaxSpacing = maxSpacing;
			MaxAngle = maxAngle;
			MaxSubdrill = maxSubdrill;
			MaxBenchHeight = maxBenchHeight;
			MaxTargetPF = maxTargetPF;
			MaxStemming = maxStemming;
			MaxSideAngle = maxSideAngle;

			MinBurden = minBurden;
			MinSpacing = minSpacing;
			MinAngle = minAngle;
			MinSubdrill = minSubdrill;
			MinBenchHeight = minBenchHeight;
			MinTargetPF = minTargetPF;
			MinStemming = minStemming;
			MinSideAngle = minSideAngle;

			BackfillTolerance = backfillTolerance;
			RedrillTolerance = redrillTolerance;
			DrillName = drillName;
			DrillDiameter = drillDiameter;

			FrontRowBurden = frontRowBurden;
			FrontRowSpacing = frontRowSpacing;
			FrontRowAngle = frontRowAngle;
			FrontRowSubdrill = frontRowSubdrill;
			FrontRowBenchHeight = frontRowBenchHeight;
			FrontRowTargetPF = frontRowTargetPF;
			FrontRowStemming = frontRowStemming;

			FrontRowMaxBurden = frontRowMaxBurden;
			FrontRowMaxSpacing = frontRowMaxSpacing;
			FrontRowMaxAngle = frontRowMaxAngle;
			FrontRowMaxSubdrill = frontRowMaxSubdrill;
			FrontRowMaxBenchHeight = frontRowMaxBenchHeight;
			FrontRowMaxTargetPF = frontRowMaxTargetPF;
			FrontRowMaxStemming = frontRowMaxStemming;
			FrontRowMaxSideAngle = frontRowMaxSideAngle;

			FrontRowMinBurden = frontRowMinBurden;
			FrontRowMinSpacing = frontRowMinSpacing;
			FrontRowMinAngle = frontRowMinAngle;
			FrontRowMinSubdrill = frontRowMinSubdrill;
			FrontRowMinBenchHeight = frontRowMinBenchHeight;
			FrontRowMinTargetPF = frontRowMinTargetPF;
			FrontRowMinStemming = frontRowMinStemming;
			FrontRowMinSideAngle = frontRowMinSideAngle;

			FrontRowBackfillTolerance = frontRowBackfillTolerance;
			FrontRowRedrillTolerance = frontRowRedrillTolerance;
			FrontRowDrillName = frontRowDrillName;
			FrontRowDrillDiameter = frontRowDrillDiameter;

			ChargeLoadingTolerance = chargeLoadingTolerance;
			DeckLoadingTolerance = deckLoadingTolerance;
		}

		/// <summary>
		/// Fills fixed sample figures and never reads seq, so every call yields the same values.
		/// Each target set here lies within its Min and Max, for example Burden 3.4 between 3.0 and
		/// 4.0, and FrontRowAngle 20.0 between 15.0 and 25.0. Stemming, FrontRowStemming,
		/// ChargeLoadingTolerance and DeckLoadingTolerance are not assigned, so they keep their
		/// current values, which is 0 on a new instance.
		/// </summary>
		public override void SamplePopulate(int seq)
		{
			Burden = 3.4;
			Spacing = 3.3;
			Angle = 0.0;
			Subdrill = 1.5;
			BenchHeight = 20.0;
			TargetPF = 0.4;

			MaxBurden = 4.0;
			MaxSpacing = 5.0;
			MaxAngle = 25.0;
			MaxSubdrill = 2.0;
			MaxBenchHeight = 22.0;
			MaxTargetPF = 0.5;
			MaxStemming = 3.0;
			MaxSideAngle = 5.0;

			MinBurden = 3.0;
			MinSpacing = 3.0;
			MinAngle = 0.0;
			MinSubdrill = 0.5;
			MinBenchHeight = 15.0;
			MinTargetPF = 0.2;
			MinStemming = 2.0;
			MinSideAngle = 0.0;

			BackfillTolerance = 0.4;
			RedrillTolerance = 0.5;
			DrillName = "Generic drill";
			DrillDiameter = 128.0;

			// The front-row samples differ from the standard set in burden, spacing, angle and
			// TargetPF. For example, FrontRowAngle is 20.0 against Angle 0.0, and FrontRowMinAngle
			// is 15.0 against MinAngle 0.0.
			FrontRowBurden = 3.8;
			FrontRowSpacing = 3.5;
			FrontRowAngle = 20.0;
			FrontRowSubdrill = 1.5;
			FrontRowBenchHeight = 20.0;
			FrontRowTargetPF = 0.3;

			FrontRowMaxBurden = 4.0;
			FrontRowMaxSpacing = 5.0;
			FrontRowMaxAngle = 25.0;
			FrontRowMaxSubdrill = 2.0;
			FrontRowMaxBenchHeight = 23.0;
			FrontRowMaxTargetPF = 0.5;
			FrontRowMaxStemming = 3.0;
			FrontRowMaxSideAngle = 5.0;

			FrontRowMinBurden = 3.0;
			FrontRowMinSpacing = 3.0;
			FrontRowMinAngle = 15.0;
			FrontRowMinSubdrill = 1.0;
			FrontRowMinBenchHeight = 15.0;
			FrontRowMinTargetPF = 0.05;
			FrontRowMinStemming = 2.0;
			FrontRowMinSideAngle = 0.0;

			FrontRowBackfillTolerance = 0.2;
			FrontRowRedrillTolerance = 0.1;
			FrontRowDrillName = "Generic drill";
			FrontRowDrillDiameter = 128.0;
		}

		/// <summary>
		/// Returns a fixed count of 1. Because SamplePopulate ignores seq, more than one sample
		/// would only repeat identical values.
		/// </summary>
		public override int SampleSize()
		{
			return 1;
		}
	}
}
