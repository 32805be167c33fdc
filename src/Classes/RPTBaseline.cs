/*
 * Holds one survey baseline for reporting: its index, name, start and end coordinates, offsets,
 * distances and slope distance, plus the rows laid against it. Values come either through the full
 * constructor or from SamplePopulate, which sets fixed preview numbers and builds four sample
 * rows, each of which builds its own holes. The baseline owns its Rows list, so disposing it
 * disposes every row, which in turn disposes that row's holes.
 */
using System;
using System.Collections.Generic;

using Adapa.Utils;

namespace Galmevo.SPReporting.Classes
{
    [ReportDataSet]
    public class RPTBaseline : BaseReportItem, IDisposable
    {
        #region ctors
        public RPTBaseline() : base()
        {
        }

        /// <summary>
        /// The finalizer reaches the same child loop as Dispose(), because Dispose(bool) does not
        /// read its flag.
        /// </summary>
        ~RPTBaseline()
        {
            Dispose(false);
        }

        public RPTBaseline(int baselineIndex, string id, double startxcoord, double startycoord, double startzcoord, double endxcoord, double endycoord, double endzcoord, double startoffset, double startdistance, double endoffset, double enddistance, string baseline, double slopeDistance) : base()
        {
            this.BaselineIndex = baselineIndex;
            this.ID = id;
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
            this.Baseline = baseline;
            this.SlopeDistance = slopeDistance;
        }
        #endregion

        #region Base Overrides
        public override void SamplePopulate(int seq)
        {
            // Sequence 0 names the baseline "Main"; any other sequence, such as 1, gives
            // "Secondary".
            if (seq == 0)
                this.ID = "Main";
            else
                this.ID = "Secondary";
            this.BaselineIndex = seq;
            this.StartXCoord = 345678.9;
            this.StartYCoord = 5678.9;
            this.StartZCoord = 99.9;
            this.EndXCoord = 345708.9;
            this.EndYCoord = 5688.9;
            this.EndZCoord = 99.9;
            this.StartOffset = 0.3;
            this.StartDistance = -9.2;
            this.EndOffset = 9.2;
            this.EndDistance = 20.4;
            // Baseline stays "Main" for every sequence, even when ID is "Secondary".
            this.Baseline = "Main";
            this.SlopeDistance = 1001.1;
            // Rows are appended to the existing list without clearing it, so calling
            // SamplePopulate twice on one instance leaves eight rows.
            for (int row = 0; row < 4; row++)
            {
                RPTRow rowValue = new RPTRow();
                rowValue.SamplePopulate(row);
                this.Rows.Add(rowValue);
            }
        }

        /// <summary>
        /// Fixed at 2, separate from the four rows SamplePopulate adds to each baseline.
        /// </summary>
        public override int SampleSize()
        {
            return 2;
        }
        #endregion

        #region properties
        /// <summary>
        /// Returns the owned list itself rather than a copy, so callers add rows to it directly;
        /// the reference does not change because _Rows is only assigned by its initializer.
        /// </summary>
        public List<RPTRow> Rows { get { return _Rows; } }

        public int BaselineIndex { get; set; }

        public string ID { get; set; }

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

        public string Baseline { get; set; }

        public double SlopeDistance { get; set; }
        #endregion

        #region attributes

        private List<RPTRow> _Rows = new List<RPTRow>();

        #endregion

        #region IDisposable pattern
        /// <summary>
        /// Disposes every row in list order, and the loop runs the same whether disposing is true
        /// or false.
        /// </summary>
        public void Dispose(bool disposing)
        {
            foreach (RPTRow rowitem in _Rows)
                rowitem.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer so that ~RPTBaseline does not dispose the child rows a
            // second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
