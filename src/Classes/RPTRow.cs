/*
 * Holds one blast row for reporting: its ID, start and end coordinates, offsets, distances, hole
 * offset, the name and index of its baseline, an independence flag, and its holes. SamplePopulate
 * sets fixed preview values and creates ten sample holes numbered from the row's sequence, so the
 * rows a baseline builds get distinct hole numbers. The row owns its Holes list and disposes each
 * hole when it is disposed.
 */
using System;

using Adapa.Utils;
using System.Collections.Generic;

namespace Galmevo.SPReporting.Classes
{
    [ReportDataSet]
    public class RPTRow : BaseReportItem, IDisposable
    {
        #region ctors

        public RPTRow() : base()
        {
        }

        /// <summary>
        /// The finalizer runs the same hole loop as Dispose(), since Dispose(bool) ignores its
        /// flag.
        /// </summary>
        ~RPTRow()
        {
            Dispose(false); 
        }

        /// <summary>
        /// This constructor has no explicit base() call, but C# still runs the base parameterless
        /// constructor implicitly, as it does for the empty constructor.
        /// </summary>
        public RPTRow(string rowid, double startxcoord, double startycoord, double startzcoord, double endxcoord, double endycoord, double endzcoord, double startoffset, double startdistance, double endoffset, double enddistance, double holeoffset, int baselineIndex, string baseline, bool independent)
        {
            this.RowID = rowid;
            this.StartXCoord = startxcoord;
            this.StartYCoord = startycoord;
            this.StartZCoord = startzcoord;
            this.EndXCoord = endxcoord;
            this.EndYCoord = endycoord;
            this.EndZCoord = endzcoord;
            this.StartOffset = startoffset;
            this.StartDistance = startdistance;
            this.EndOffset = endoffset;
            this.EndDistance = enddistance;
            this.HoleOffset = holeoffset;
            this.Baseline = baseline;
            this.BaselineIndex = baselineIndex;
            this.Independent = independent;
        }
        #endregion

        #region Base Overrides
        public override void SamplePopulate(int seq)
        {
            // Turns the sequence into a letter by offsetting from 'A': seq 0 gives "A" and seq 3
            // gives "D".
            this.RowID = Convert.ToChar('A' + seq).ToString();
            this.StartXCoord = 345678.9;
            this.StartYCoord = 5678.9;
            this.StartZCoord = 99.9;
            // The sample end coordinates equal the start coordinates, so the previewed row has
            // zero length in X, Y and Z.
            this.EndXCoord = 345678.9;
            this.EndYCoord = 5678.9;
            this.EndZCoord = 99.9;
            this.StartOffset = 10.1;
            this.StartDistance = 0.0;
            this.EndOffset = -10.2;
            this.EndDistance = 30.0;
            this.HoleOffset = 0;
            this.Baseline = "Main";
            this.BaselineIndex = 0;
            this.Independent = false;

            // Each hole's sequence is seq*10+i, so row 0 gets 0 to 9 and row 2 gets 20 to 29, and
            // the four rows a baseline builds cover 0 to 39 with no repeats. Holes are appended
            // without clearing the list.
            for (int i = 0; i < 10; i++)
            {
                RPTHole hole = new RPTHole();
                hole.SamplePopulate(seq * 10 + i);
                this.Holes.Add(hole);
            }
        }

        /// <summary>
        /// Fixed at 4, the same number of rows that RPTBaseline.SamplePopulate creates.
        /// </summary>
        public override int SampleSize()
        {
            return 4;
        }
        #endregion

        #region properties
        /// <summary>
        /// Returns the owned list reference and not a copy, so holes added by callers are the ones
        /// disposed later.
        /// </summary>
        public List<RPTHole> Holes { get { return _Holes; } }

        public string RowID { get; set; }

        public double StartXCoord { get; set; }

        public double StartYCoord { get; set; }

        public double StartZCoord { get; set; }

        public double EndXCoord { get; set; }

        public double EndYCoord { get; set; }

        public double EndZCoord { get; set; }

        public double StartOffset { get; set; }

        public double StartDistance { get; set; }

        public double EndOffset { get; set; }

        public double EndDistance { get; set; }

        public double HoleOffset { get; set; }

        public string Baseline { get; set; }

        public int BaselineIndex { get; set; }

        public bool Independent { get; set; }
        #endregion

        #region attributes

        private List<RPTHole> _Holes = new List<RPTHole>();

        #endregion

        #region IDisposable pattern
        public void Dispose(bool disposing)
        {
            // Disposes each hole in list order and does not read the disposing flag.
            foreach (RPTHole holeitem in _Holes)
                holeitem.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer so that ~RPTRow does not dispose the holes again.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
