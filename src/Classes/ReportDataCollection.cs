using System;
using System.Collections.Generic;
using System.Collections;

namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// Wrapper object for passing lists of data collections around the reports module
    /// 
    /// Has a name, which will be used for DataSource name in FastReport
    /// </summary>
    public class ReportDataCollection : IDisposable
    {
        public string Name { get; set; }
        public object Data { get; set; }

        public ReportDataCollection(string name, object data)
        {
            Name = name;
            Data = data;
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the items of an enumerable Data but not Data itself; a non-enumerable Data is
        /// left alone.
        /// </summary>
        public void Dispose()
        {
            if (Data is IEnumerable)
            {
                // Enumerates Data; a lazy sequence would be run again here and its items disposed
                // would be freshly produced ones.
                foreach (object o in (Data as IEnumerable))
                {
                    if (o is IDisposable)
                    {
                        ((IDisposable)o).Dispose();
                    }
                }
            }
        }

        #endregion
    }
}
