/*
 * Checks the data side of reporting: the sample generator that fills ReportDataCollection lists,
 * derived properties and delay formatting of RPTEBSLogger, disposal of collections and the named
 * variables on Reporting.Instance. The delay test changes AllowSubMSTiming on the shared context
 * and puts the old value back in finally so later tests start from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galmevo.CommonDesign;
using Galmevo.CommonDesign.BlastContext;
using Galmevo.SPReporting.Classes;
using Xunit;

namespace Galmevo.SPReporting.Tests
{
    public class DataTests : TestSupport
    {
        [Fact]
        public void SampleGeneratorGivesEveryDataSetOrTheNamedOne()
        {
            ReportSampleDataGenerator generator = new ReportSampleDataGenerator();
            // The list starts with a stale entry named Old that is not among the names asserted
            // below, so a null request leaves the list holding only the generated sets.
            List<ReportDataCollection> data = new List<ReportDataCollection> { new ReportDataCollection("Old", null) };

            generator.GetReportDataSources(null, data, false, null);

            // Names are sorted ordinally so the check does not depend on the order in which the
            // generator adds them.
            Assert.Equal(new[] { "RPTActualInitiator", "RPTAsLoaded", "RPTBaseline", "RPTBlastFragmentation", "RPTBlastSummary", "RPTBoreTrack", "RPTBoreTrackSummary", "RPTConsumption",
                "RPTDeckLoading", "RPTDesignData", "RPTDipHistogram", "RPTDipHistory", "RPTEnvSummary", "RPTHeader", "RPTHole", "RPTHoleFragmentation",
                "RPTHoleMeasurements", "RPTHoleProximity", "RPTImages", "RPTIntercept", "RPTRow", "RPTSurveyStation" }, data.Select(d => d.Name).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(5, ((List<RPTActualInitiator>)data.Single(d => d.Name == "RPTActualInitiator").Data).Count);
            Assert.NotNull(((List<RPTHeader>)data.Single(d => d.Name == "RPTHeader").Data).Single().MainLogo);

            data.Clear();
            // RPTEBSLogger is not among the sets a null request gives, yet asking for it by name
            // returns one collection of 50 rows.
            generator.GetReportDataSources("RPTEBSLogger", data, false, null);
            List<RPTEBSLogger> rows = (List<RPTEBSLogger>)data.Single().Data;
            Assert.Equal(50, rows.Count);
            Assert.Equal("AA-107", rows[7].HoleID);
        }

        [Fact]
        public void LoggerRowDerivesLineHoleNumberPositionAndDelay()
        {
            // Until RowID is set, LineId is the first letter of HoleID, and HoleNum is the number
            // after the dash: AA-105 gives A and 105, while AA-x gives 0.
            RPTEBSLogger row = new RPTEBSLogger { HoleID = "AA-105", DetPosition = (int)InitPointPosition.Top };
            Assert.Equal(105, row.HoleNum);
            Assert.Equal("A", row.LineId);
            Assert.Equal("Top", row.DetPositionStr);
            row.RowID = "C";
            Assert.Equal("C", row.LineId);
            Assert.Equal(0, new RPTEBSLogger { HoleID = "AA-x" }.HoleNum);

            bool subMs = Context.SPDesignData.AllowSubMSTiming;
            try
            {
                Context.SPDesignData.AllowSubMSTiming = true;
                // With sub-millisecond timing 15.46 shows as 15.5, without it the constructor's
                // Delay shows 15, a negative delay shows empty and zero shows 0.
                Assert.Equal("15.5", RPTEBSLogger.DisplayDelay(15.46));
                Context.SPDesignData.AllowSubMSTiming = false;
                Assert.Equal("15", new RPTEBSLogger(1, "", 1, "AA-1", "", 15.46, "", "", "", "", "", 0, 0, 0, 0, DateTime.Now).Delay);
                Assert.Equal("", RPTEBSLogger.DisplayDelay(-1));
                Assert.Equal("0", RPTEBSLogger.DisplayDelay(0));
            }
            finally
            {
                Context.SPDesignData.AllowSubMSTiming = subMs;
            }
        }

        /// <summary>
        /// Counts Dispose calls so the test can see each row disposed exactly once.
        /// </summary>
        private class Counted : IDisposable
        {
            public int Disposed;

            public void Dispose()
            {
                Disposed++;
            }
        }

        [Fact]
        public void DisposingACollectionDisposesItsRows()
        {
            List<Counted> rows = new List<Counted> { new Counted(), new Counted() };
            new ReportDataCollection("Rows", rows).Dispose();
            // Data that is not a list of rows is expected to dispose without throwing.
            new ReportDataCollection("None", "not a list of rows").Dispose();
            Assert.All(rows, r => Assert.Equal(1, r.Disposed));
        }

        [Fact]
        public void ReportVariablesStoreValuesAndUnknownNamesAreNull()
        {
            // Setting a name twice keeps the last value, and a name never set reads as null.
            Reporting.Instance["Shot"] = 42;
            Reporting.Instance["Shot"] = 43;
            Assert.Equal(43, Reporting.Instance["Shot"]);
            Assert.Null(Reporting.Instance["Unknown"]);
        }
    }
}
