/*
 * Holds one per-hole summary row made of identity fields, maximum/minimum/average triples for
 * roll, pitch, deviation and offset, and design/actual/difference triples for X deviation, Y
 * deviation and hole length. Values arrive either through the full constructor or from the sample
 * override, which keys every identity field off one sequence number. Nothing here computes
 * averages or differences, so whatever fills the row must keep them consistent with the other
 * fields.
 */
using System;
using Adapa.Utils;

namespace Galmevo.SPReporting.Classes
{
    [ReportDataSet()]
    public class RPTBoreTrackSummary : BaseReportItem
    {
        #region Declarations
        public Int32 RowIndex { get; set; }

        public String HoleID { get; set; }

        public String HoleNumber { get; set; }

        public String RowID { get; set; }

        public Int32 DipOrder { get; set; }

        public String DataDate { get; set; }

        public Int32 FaceNum { get; set; }

        public Double RodLength { get; set; }

        public Double Azimuth { get; set; }

        public Double RodOffset { get; set; }

        /// <summary>
        /// Each measured quantity from here on comes as a maximum, minimum and average, and the
        /// constructor does not check their order, so a report showing a minimum above its maximum
        /// reflects the values it was given.
        /// </summary>
        public Double MaxRoll { get; set; }

        public Double MinRoll { get; set; }

        public Double AverRoll { get; set; }

        public Double MaxPitch { get; set; }

        public Double MinPitch { get; set; }

        public Double AverPitch { get; set; }

        public Double MaxXdev { get; set; }

        public Double MinXdev { get; set; }

        public Double AverXdev { get; set; }

        public Double MaxYdev { get; set; }

        public Double MinYdev { get; set; }

        public Double AverYdev { get; set; }

        public Double MaxZdev { get; set; }

        public Double MinZdev { get; set; }

        public Double AverZdev { get; set; }

        public Double MaxOffset { get; set; }

        public Double MinOffset { get; set; }

        public Double AverOffset { get; set; }

        /// <summary>
        /// Each Diff is stored, not derived from Design and Actual; the sample values follow Actual
        /// minus Design, for example 1.1 − 1.0 = 0.1.
        /// </summary>
        public Double XDevDesign { get; set; }

        public Double XDevActual { get; set; }

        public Double XDevDiff { get; set; }

        public Double YDevDesign { get; set; }

        public Double YDevActual { get; set; }

        public Double YDevDiff { get; set; }

        public Double HoleLengthDesign { get; set; }

        public Double HoleLengthActual { get; set; }

        public Double HoleLengthDiff { get; set; }

        /// <summary>
        /// Integer identifier separate from the string HoleID; in the sample it is the zero-based
        /// seq, one less than HoleNumber.
        /// </summary>
        public Int32 RawID { get; set; }
        #endregion


        #region Constructors
        public RPTBoreTrackSummary()
        {
        }
        /// <summary>
        /// Copies all thirty-eight arguments straight into the properties of the same name in
        /// declared order, with no validation or derivation; adjacent Double parameters within one
        /// triple can be swapped without any compile error.
        /// </summary>
        public RPTBoreTrackSummary(
            Int32 rowIndex,
            String holeID,
            String holeNumber,
            String rowID,
            Int32 dipOrder,
            String dataDate,
            Int32 faceNum,
            Double rodLength,
            Double azimuth,
            Double rodOffset,
            Double maxRoll,
            Double minRoll,
            Double averRoll,
            Double maxPitch,
            Double minPitch,
            Double averPitch,
            Double maxXdev,
            Double minXdev,
            Double averXdev,
            Double maxYdev,
            Double minYdev,
            Double averYdev,
            Double maxZdev,
            Double minZdev,
            Double averZdev,
            Double maxOffset,
            Double minOffset,
            Double averOffset,
            Double xDevDesign,
            Double xDevActual,
            Double xDevDiff,
            Double yDevDesign,
            Double yDevActual,
            Double yDevDiff,
            Double holeLengthDesign,
            Double holeLengthActual,
            Double holeLengthDiff,
            Int32 rawID)
        {
            RowIndex = rowIndex;
            HoleID = holeID;
            HoleNumber = holeNumber;
            RowID = rowID;
            DipOrder = dipOrder;
            DataDate = dataDate;
            FaceNum = faceNum;
            RodLength = rodLength;
            Azimuth = azimuth;
            RodOffset = rodOffset;
            MaxRoll = maxRoll;
            MinRoll = minRoll;
            AverRoll = averRoll;
            MaxPitch = maxPitch;
            MinPitch = minPitch;
            AverPitch = averPitch;
            MaxXdev = maxXdev;
            MinXdev = minXdev;
            AverXdev = averXdev;
            MaxYdev = maxYdev;
            MinYdev = minYdev;
            AverYdev = averYdev;
            MaxZdev = maxZdev;
            MinZdev = minZdev;
            AverZdev = averZdev;
            MaxOffset = maxOffset;
            MinOffset = minOffset;
            AverOffset = averOffset;
            XDevDesign = xDevDesign;
            XDevActual = xDevActual;
            XDevDiff = xDevDiff;
            YDevDesign = yDevDesign;
            YDevActual = yDevActual;
            YDevDiff = yDevDiff;
            HoleLengthDesign = holeLengthDesign;
            HoleLengthActual = holeLengthActual;
            HoleLengthDiff = holeLengthDiff;
            RawID = rawID;
        }
        #endregion


        #region BaseReportItem
        public override void SamplePopulate(int seq)
        {
            // Identity fields come from seq: seq 2 yields HoleID A3, HoleNumber 3 and DipOrder 3,
            // the same hole that track sample rows with seq 20 to 29 produce, so summary and track
            // samples line up by hole.
            RowIndex = 0;
            HoleID = "A" + (seq + 1).ToString();
            HoleNumber = (seq + 1).ToString();
            RowID = "A";
            DipOrder = seq + 1;
            DataDate = "010211";
            FaceNum = 1;
            // The rod length matches the 2.0 Length of each sample track row.
            RodLength = 2.0;
            Azimuth = 0.0;
            RodOffset = 0.6;
            MaxRoll = 12;
            MinRoll = 7;
            AverRoll = 10;
            MaxPitch = 13;
            MinPitch = 5;
            AverPitch = 10;
            MaxXdev = 1.0;
            MinXdev = 0.5;
            AverXdev = 0.8;
            MaxYdev = 1.2;
            MinYdev = 0.6;
            AverYdev = 0.9;
            MaxZdev = 10;
            MinZdev = 1;
            AverZdev = 5;
            MaxOffset = 2.0;
            MinOffset = 1.0;
            AverOffset = 1.5;
            XDevDesign = 1.0;
            XDevActual = 1.1;
            XDevDiff = 0.1;
            YDevDesign = 2.0;
            YDevActual = 2.1;
            YDevDiff = 0.1;
            HoleLengthDesign = 12.0;
            HoleLengthActual = 12.2;
            HoleLengthDiff = 0.2;
            RawID = seq;
        }

        public override int SampleSize()
        {
            // Five rows, one per hole, matches the five holes that the fifty track sample rows
            // span at ten per hole.
            return 5;
        }
        #endregion
    }
}
