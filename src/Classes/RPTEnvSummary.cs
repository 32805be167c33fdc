/*
 * Collects the environmental and evaluation results of one blast for a report data set. These
 * cover weather readings, size and profile measures, KPI scores with comments, design figures
 * beside actual figures, and fume and reconciliation fields. The only owned collection is
 * Monitors, a list of RPTMonitorPointActual items that callers fill after construction, since
 * neither constructor takes any. SamplePopulate fills fixed values in place of real data and adds
 * four sample monitor points, each populated through its own SamplePopulate with its loop index.
 */
using System.Collections.Generic;

using Adapa.Utils;


namespace Galmevo.SPReporting.Classes
{
	[ReportDataSet]
	public class RPTEnvSummary : BaseReportItem
	{
		public double CloudCover { get; set; }
		public double WindSpeed { get; set; }
		public double MIC { get; set; }
		public string Direction { get; set; }

		public double MaxDimLT1 { get; set; }
		public double MaxDim1To2 { get; set; }
		public double MaxDimGT2 { get; set; }
		public double MaxDimLimit1 { get; set; }
		public double MaxDimLimit2 { get; set; }
		public string CustomerComment { get; set; }
		public string IntComment { get; set; }

		public double Throw { get; set; }
		public double RockPileHeight { get; set; }
		public double PowerTroughWidth { get; set; }
		public double PowerTroughHeight { get; set; }
		public string ProfileComment { get; set; }
		public double SideBreak { get; set; }
		public double BackBreak { get; set; }
		public string OverBreakComment { get; set; }

		/// <summary>
		/// Each KPI score is a double paired with a comment string. The score property is named
		/// KPIEnvironmentals (plural), while its comment is named KPIEnvironmentalComment.
		/// </summary>
		public double KPIThrow { get; set; }
		public double KPIFragmentation { get; set; }
		public double KPIDigability { get; set; }
		public double KPIEnvironmentals { get; set; }
		public double KPIScheduleFiring { get; set; }
		public string KPIThrowComment { get; set; }
		public string KPIFragmentationComment { get; set; }
		public string KPIDigabilityComment { get; set; }
		public string KPIEnvironmentalComment { get; set; }
		public string KPIScheduleFiringComment { get; set; }

		/// <summary>
		/// The Design and Actual groups mirror each other field for field, except that only the
		/// actual side has ActualMIC. In both groups the blasthole counts are int and every other
		/// measure is double.
		/// </summary>
		public int DesignNoBlastholes { get; set; }
		public double DesignDiameter { get; set; }
		public double DesignBenchHeight { get; set; }
		public double DesignBurden { get; set; }
		public double DesignSpacing { get; set; }
		public double DesignStemming { get; set; }
		public double DesignSubdrill { get; set; }
		public double DesignPowderFactor { get; set; }
		public double DesignBlastVolume { get; set; }
		public double DesignDrillMetres { get; set; }
		public double DesignAngle { get; set; }

		public int ActualNoBlastholes { get; set; }
		public double ActualDiameter { get; set; }
		public double ActualBenchHeight { get; set; }
		public double ActualBurden { get; set; }
		public double ActualSpacing { get; set; }
		public double ActualStemming { get; set; }
		public double ActualSubdrill { get; set; }
		public double ActualPowderFactor { get; set; }
		public double ActualBlastVolume { get; set; }
		public double ActualMIC { get; set; }
		public double ActualDrillMetres { get; set; }
		public double ActualAngle { get; set; }

		/// <summary>
		/// FumeExtent is a char, so on a new instance it holds '\0' rather than a letter or null.
		/// </summary>
		public int BlastClass { get; set; }
		public int FumeLevel { get; set; }
		public char FumeExtent { get; set; }
		public string EvaluationComment { get; set; }
		public string CustomerEvaluationComment { get; set; }
		/// <summary>
		/// Nothing links ProductNotReconcile to ProductNotReconcileReason; the reason can be null
		/// whether the flag is true or false.
		/// </summary>
		public bool ProductNotReconcile { get; set; }
		public string ProductNotReconcileReason { get; set; }

		/// <summary>
		/// Created by the field initializer, which runs for both constructors, so Monitors is never
		/// null on a new instance and always starts empty.
		/// </summary>
		private List<RPTMonitorPointActual> _Monitors = new List<RPTMonitorPointActual>();
		/// <summary>
		/// Get-only, so callers cannot replace the list. They add, remove or clear items directly
		/// on the returned list, which is this object's own instance, not a copy.
		/// </summary>
		public List<RPTMonitorPointActual> Monitors
		{
			get {return _Monitors; }
		}

		/// <summary>
		/// Leaves every number at 0, every string null, FumeExtent '\0', ProductNotReconcile false,
		/// and Monitors empty.
		/// </summary>
		public RPTEnvSummary() { }

		/// <summary>
		/// Assigns every scalar property positionally; parameter tHrow feeds Throw and mIC feeds
		/// MIC. Monitors is not a parameter, so monitor points are added afterwards through
		/// Monitors.Add.
		/// </summary>
		public RPTEnvSummary(double cloudCover, double windSpeed, double mIC, string direction, double maxDimLT1, double maxDim1To2, double maxDimGT2, double maxDimLimit1, double maxDimLimit2, string customerComment, string intComment, double tHrow, double rockPileHeight, double powerTroughWidth, double powerTroughHeight, string profileComment, double sideBreak, double backBreak, string overBreakComment, double kPIThrow, double kPIFragmentation, double kPIDigability, double kPIEnvironmentals, double kPIScheduleFiring, string kPIThrowComment, string kPIFragmentationComment, string kPIDigabilityComment, string kPIEnvironmentalComment, string kPIScheduleFiringComment, int designNoBlastholes, double designDiameter, double designBenchHeight, double designBurden, double designSpacing, double designStemming, double designSubdrill, double designPowderFactor, double designBlastVolume, double designDrillMetres, double designAngle, int actualNoBlastholes, double actualDiameter, double actualBenchHeight, double actualBurden, double actualSpacing, double actualStemming, double actualSubdrill, double actualPowderFactor, double actualBlastVolume, double actualMIC, double actualDrillMetres, double actualAngle, int blastClass, int fumeLevel, char fumeExtent, string evaluationComment, string customerEvaluationComment, bool productNotReconcile, string productNotReconcileReason)
		{
			CloudCover = cloudCover;
			WindSpeed = windSpeed;
			MIC = mIC;
			Direction = direction;

			MaxDimLT1 = maxDimLT1;
			MaxDim1To2 = maxDim1To2;
			MaxDimGT2 = maxDimGT2;
			MaxDimLimit1 = maxDimLimit1;
			MaxDimLimit2 = maxDimLimit2;
			CustomerComment = customerComment;
			IntComment = intComment;

			Throw = tHrow;
			RockPileHeight = rockPileHeight;
			PowerTroughWidth = powerTroughWidth;
			PowerTroughHeight = powerTroughHeight;
			ProfileComment = profileComment;
			SideBreak = sideBreak;
			BackBreak = backBreak;
			OverBreakComment = overBreakComment;

			KPIThrow = kPIThrow;
			KPIFragmentation = kPIFragmentation;
			KPIDigability = kPIDigability;
			KPIEnvironmentals = kPIEnvironmentals;
			KPIScheduleFiring = kPIScheduleFiring;
			KPIThrowComment = kPIThrowComment;
			KPIFragmentationComment = kPIFragmentationComment;
			KPIDigabilityComment = kPIDigabilityComment;
			KPIEnvironmentalComment = kPIEnvironmentalComment;
			KPIScheduleFiringComment = kPIScheduleFiringComment;

			DesignNoBlastholes = designNoBlastholes;
			DesignDiameter = designDiameter;
			DesignBenchHeight = designBenchHeight;
			DesignBurden = designBurden;
			DesignSpacing = designSpacing;
			DesignStemming = designStemming;
			DesignSubdrill = designSubdrill;
			DesignPowderFactor = designPowderFactor;
			DesignBlastVolume = designBlastVolume;
			DesignDrillMetres = designDrillMetres;
			DesignAngle = designAngle;

			ActualNoBlastholes = actualNoBlastholes;
			ActualDiameter = actualDiameter;
			ActualBenchHeight = actualBenchHeight;
			ActualBurden = actualBurden;
			ActualSpacing = actualSpacing;
			ActualStemming = actualStemming;
			ActualSubdrill = actualSubdrill;
			ActualPowderFactor = actualPowderFactor;
			ActualBlastVolume = actualBlastVolume;
			ActualMIC = actualMIC;
			ActualDrillMetres = actualDrillMetres;
			ActualAngle = actualAngle;

			BlastClass = blastClass;
			FumeLevel = fumeLevel;
			FumeExtent = fumeExtent;
			EvaluationComment = evaluationComment;
			CustomerEvaluationComment = customerEvaluationComment;
			ProductNotReconcile = productNotReconcile;
			ProductNotReconcileReason = productNotReconcileReason;
		}

		/// <summary>
		/// Fills fixed values and never reads seq. DesignDrillMetres, DesignAngle, ActualMIC,
		/// ActualDrillMetres, ActualAngle, BlastClass, FumeLevel, FumeExtent, both evaluation
		/// comments and the two reconcile fields are not assigned here, so they keep their current
		/// values.
		/// </summary>
		public override void SamplePopulate(int seq)
		{
			CloudCover = 99.9;
			WindSpeed = 99;
			MIC = 9999;
			Direction = "NNW";

			MaxDimLT1 = 250.0;
			MaxDim1To2 = 500.0;
			MaxDimGT2 = 1000.0;
			MaxDimLimit1 = 1.0;
			MaxDimLimit2 = 2.0;
			CustomerComment = "Bloody ripper 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567 ";
			IntComment = "An intelligent comment 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567";

			Throw = 999.9;
			RockPileHeight = 999.9;
			PowerTroughWidth = 999.9;
			PowerTroughHeight = 999.9;
			ProfileComment = "An intelligent profile comment 1234567 1234567 1234567 1234567 1234567 1234567 1234567 1234567";
			SideBreak = 99.9;
			BackBreak = 99.9;
			OverBreakComment = "An intelligent overbreak comment";

			KPIThrow = 99.9;
			KPIFragmentation = 99.9;
			KPIDigability = 99.9;
			KPIEnvironmentals = 99.9;
			KPIScheduleFiring = 99.9;
			KPIThrowComment = "An intelligent throw comment";
			KPIFragmentationComment = "An intelligent fragmentation comment";
			KPIDigabilityComment = "An intelligent digging comment";
			KPIEnvironmentalComment = "An intelligent enviromental comment";
			KPIScheduleFiringComment = "An intelligent scheduling comment";

			DesignNoBlastholes = 999;
			DesignDiameter = 123.45;
			DesignBenchHeight = 99.9;
			DesignBurden = 9.9;
			DesignSpacing = 9.9;
			DesignStemming = 99.9;
			DesignSubdrill = 9.9;
			DesignPowderFactor = 0.99;
			DesignBlastVolume = 99999.9;

			// The actual figures repeat the design figures exactly, for example 999 blastholes and
			// diameter 123.45 on both sides. Any design-versus-actual difference computed from
			// this sample is therefore zero.
			ActualNoBlastholes = 999;
			ActualDiameter = 123.45;
			ActualBenchHeight = 99.9;
			ActualBurden = 9.9;
			ActualSpacing = 9.9;
			ActualStemming = 99.9;
			ActualSubdrill = 9.9;
			ActualPowderFactor = 0.99;
			ActualBlastVolume = 99999.9;

			// Appends rather than replaces. The loop adds four points with indices 0 to 3, so
			// calling SamplePopulate twice on one instance leaves eight entries in Monitors.
			for (int i = 0; i < 4; i++)
			{
				RPTMonitorPointActual m = new RPTMonitorPointActual();
				m.SamplePopulate(i);
				Monitors.Add(m);
			}
		}

		/// <summary>
		/// Returns a fixed count of 1. The four sample monitor points are held inside that single
		/// record's Monitors list.
		/// </summary>
		public override int SampleSize()
		{
			return 1;
		}
	}
}
