/*
 * A plain mutable pair of doubles; the empty constructor leaves both at zero, and the other sets X
 * then Y.
 */
using System;

namespace Galmevo.SPReporting.Classes
{
    public class RPTXYPoint
    {
        #region Declarations
        public Double X { get; set; }
        public Double Y { get; set; }
        #endregion

        #region Constructors
        public RPTXYPoint()
        {
        }
        public RPTXYPoint(Double x, Double y)
        {
            X = x;
            Y = y;
        }
        #endregion
    }
}
