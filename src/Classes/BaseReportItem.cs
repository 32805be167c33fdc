namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// Base of every report data set class. The sample data generator creates items of the
    /// derived classes and asks them for sample values, so report templates can be designed and
    /// previewed without real blast data.
    /// </summary>
    public class BaseReportItem
    {
        #region sample data

        /// <summary>
        /// Fills the item with sample values; seq varies the data from item to item. The base
        /// leaves every field at its default.
        /// </summary>
        /// <param name="seq">Index of the item in the sample list</param>
        public virtual void SamplePopulate(int seq)
        {
        }

        /// <summary>
        /// Number of sample items to build for a report preview.
        /// </summary>
        /// <returns>1</returns>
        public virtual int SampleSize()
        {
            return 1;
        }

        #endregion
    }
}
