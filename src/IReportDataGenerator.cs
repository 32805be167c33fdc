using System.Collections.Generic;
using System.Windows.Forms;
using Adapa.Utils;
using Galmevo.SPReporting.Classes;

namespace Galmevo.SPReporting
{
    /// <summary>
    /// rule that any class that intends to provide report data to the reporting module must comply to.
    /// </summary>
    public interface IReportDataGenerator
    {
        #region Data Access Methods

        /// <summary>
        /// called by the reporting module to inform the data provider to prepare
        /// ready data for reporting.
        /// </summary>
        void BeginReportingSession();

        /// <summary>
        /// Get the requested data reports.
        /// </summary>
        /// <param name="sourceReq">the requested report name.</param>
        /// <param name="dataList">results are populated to this parameter.</param>
        /// <param name="selectedOnly">results are provided for selected holes only.</param>
        /// <param name="extraData">listed blastholes for Load Report, A list of dips for Dip Report.</param>
        void GetReportDataSources(string sourceReq, List<ReportDataCollection> dataList, bool selectedOnly, object extraData);

        /// <summary>
        /// clear all internally cached data.
        /// </summary>
        void ClearCachedData();

        /// <summary>
        /// finish data generation.
        /// </summary>
        void EndReportingSession();

        /// <summary>
        /// The path of an image file of the main window, for use in reports.
        /// </summary>
        string MainWindowBitmapFilename { get; set; }
        #endregion
    }
}
