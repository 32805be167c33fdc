/*
 * Holds one survey reading along a hole as plain settable properties, filled either by the full
 * constructor or by the sample override. The sample override derives hole and depth from one
 * running sequence number, so consecutive numbers walk down one hole before moving on to the next.
 */
using System;
using Adapa.Utils;

namespace Galmevo.SPReporting.Classes
{
    [ReportDataSet()]
    public class RPTBoreTrack: BaseReportItem
    {
        #region Declarations
        public Int32 RowIndex { get; set; }

        public String HoleID { get; set; }

        public String HoleNumber { get; set; }

        public String RowID { get; set; }

        public Int32 DipOrder { get; set; }

        public Int32 DepthIndex { get; set; }

        public Double Length { get; set; }

        public Double Pitch { get; set; }

        public Double Roll { get; set; }

        public Double Xoff { get; set; }

        public Double Yoff { get; set; }

        public Double Zoff { get; set; }

        public Double Offset { get; set; }

        public Double Easting { get; set; }

        public Double Northing { get; set; }

        public Double Elevation { get; set; }


        #endregion


        #region Constructors
        public RPTBoreTrack()
        {
        }
        /// <summary>
        /// Assigns each argument to the property of the same name without checks, so positional
        /// order matters: swapping two Double arguments such as pitch and roll compiles and
        /// silently misfills the row.
        /// </summary>
        public RPTBoreTrack(
            Int32 rowIndex,
            String holeID,
            String holeNumber,
            String rowID,
            Int32 dipOrder,
            Int32 depthIndex,
            Double length,
            Double pitch,
            Double roll,
            Double xoff,
            Double yoff,
            Double zoff,
            Double offset,
            Double easting,
            Double northing,
            Double elevation)
        {
            RowIndex = rowIndex;
            HoleID = holeID;
            HoleNumber = holeNumber;
            RowID = rowID;
            DipOrder = dipOrder;
            DepthIndex = depthIndex;
            Length = length;
            Pitch = pitch;
            Roll = roll;
            Xoff = xoff;
            Yoff = yoff;
            Zoff = zoff;
            Offset = offset;
            Easting = easting;
            Northing = northing;
            Elevation = elevation;
        }
        #endregion


        #region BaseReportItem
        public override void SamplePopulate(int seq)
        {
            // Splits seq into hole and depth with integer division and remainder; for seq 23 this
            // gives holeSeq 2, depthIndex 3 and holeNum 3, so HoleID becomes A3.
            int perHole = 10;
            int holeSeq = seq / perHole;
            int depthIndex = seq % perHole;
            int holeNum = holeSeq + 1;

            RowIndex = 0;
            HoleID = "A" + holeNum.ToString();
            HoleNumber = holeNum.ToString();
            RowID = "A";
            DipOrder = holeNum;
            DepthIndex = depthIndex;
            Length = 2.0;
            Pitch = 10.0;
            Roll = 2.0;
            Xoff = 0.1;
            Yoff = 0.1;
            Zoff = 2.0;
            Offset = 0;
            // Easting keeps counting across holes instead of restarting per hole, while elevation
            // drops by 2 per depth step, from 100 at depth 0 to 82 at depth 9.
            Easting = 1000 + seq;
            Northing = 1010;
            Elevation = 100 - depthIndex * 2.0;
        }

        public override int SampleSize()
        {
            // Fifty rows at ten per hole give five sample holes, A1 to A5.
            return 50;
        }
        #endregion
    }
}
