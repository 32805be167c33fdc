// Stand-in for the host program's Adapa.Utils library: the log file and the property comparer
// that the reporting module calls. Written for this module from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Adapa.WinForms;

namespace Adapa.Utils.IO
{
    /// <summary>
    /// Severity of a log entry.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Error
    }

    /// <summary>
    /// Appends timestamped lines to the program's log file in the user's app data folder.
    /// </summary>
    public static class LogFile
    {
        private static readonly object _Lock = new object();

        /// <summary>
        /// Full path of the log file.
        /// </summary>
        public static string FileName
        {
            get { return Path.Combine(AppUtils.GetAppDataSubfolder("Logs"), "Log.txt"); }
        }

        public static void Add(LogLevel level, string text)
        {
            lock (_Lock)
            {
                File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + text + Environment.NewLine);
            }
        }
    }
}

namespace Adapa.Utils
{
    /// <summary>
    /// Compares objects by the public properties named in a sort expression such as
    /// "Description ASC, Culture DESC", each in turn, until one differs.
    /// </summary>
    public class DynamicComparer<T> : IComparer<T>
    {
        private readonly List<PropertyInfo> _Properties = new List<PropertyInfo>();
        private readonly List<bool> _Descending = new List<bool>();

        public DynamicComparer(string sortExpression)
        {
            foreach (string part in sortExpression.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                PropertyInfo property = typeof(T).GetProperty(words[0]);
                if (property == null)
                {
                    throw new ArgumentException("No property " + words[0] + " in " + typeof(T).Name);
                }
                _Properties.Add(property);
                _Descending.Add(words.Length > 1 && words[1].Equals("DESC", StringComparison.OrdinalIgnoreCase));
            }
        }

        public int Compare(T x, T y)
        {
            for (int i = 0; i < _Properties.Count; i++)
            {
                int result = Comparer.Default.Compare(_Properties[i].GetValue(x, null), _Properties[i].GetValue(y, null));
                if (result != 0)
                {
                    return _Descending[i] ? -result : result;
                }
            }
            return 0;
        }
    }
}
