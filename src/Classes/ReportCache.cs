using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Linq;
using Adapa.WinForms;
using System.Threading;

namespace Galmevo.SPReporting.Classes
{
    /// <summary>
    /// In memory and disk cache of SP Reports
    ///
    /// Contains info about every *.frx report file. 
    /// It can then decide which files should be loaded, 
    /// based on culture name, INI file settings, etc.
    ///
    /// For easier updating, there's a xml file of the results
    /// so we don't have to check all the files each time.
    /// </summary>
    public class ReportCache
    {
        /// <summary>
        /// Every .frx found in the program and user report folders, plus, until the next audit,
        /// entries read from the cache file.
        /// </summary>
        List<ReportCacheItem> _CacheData = new List<ReportCacheItem>();
        /// <summary>
        /// Subset of _CacheData chosen by MakeReportList for the current culture and InUse state.
        /// </summary>
        List<ReportCacheItem> _CacheReports = new List<ReportCacheItem>();
        string _culture = "";

        const string CACHE_FILENAME = "Cache.xml";

        /// <summary>
        /// Named with the Global prefix so every process and session on the machine serialises
        /// access to the one cache file.
        /// </summary>
        public const string MUTEX_CACHE = "Global\\{232744AB-BE43-4981-B4AF-8B6CB271EDBC}";

        public string CacheFileName
        {
            get { return GetCacheFileName(); }
        }

        /// <summary>
        /// All of the report files visible to the user.
        /// Audited from both the %ProgramData% (system) and %UserProfile% (user) folders
        /// </summary>
        public List<ReportCacheItem> DesignReports
        {
            get { return _CacheData; }
        }

        /// <summary>
        /// Report files that fit the required criteria to be loaded.
        /// </summary>
        public List<ReportCacheItem> Reports
        {
            get { return _CacheReports; }
        }

        /// <summary>
        /// Cultre to load - typically left blank
        /// </summary>
        public string Culture
        {
            get { return _culture; }
            // Changing the culture rebuilds Reports at once; setting the same value does nothing.
            set { SetCulture(value); }
        }

        public ReportCache()
        {
            // The cache file is read first so stored InUse flags and file dates survive the audit
            // and unchanged files are not reparsed.
            ReadCache();
            CheckForUpdates();
        }

        public ReportCache(string culture)
        {
            ReadCache();
            // Culture is set before the audit so the report list built at its end uses it.
            _culture = culture;
            CheckForUpdates();
        }

        /// <summary>
        /// Re-audit the folders, make caches, etc
        /// </summary>
        public void Update()
        {
            CheckForUpdates();
        }

        /// <summary>
        /// Force a re-write of cache.xml to action admin changes
        /// </summary>
        public void Save()
        {
            WriteCache(); 
        }

        private string GetCacheFileName()
        {
            return AppUtils.GetAppDataSubfolder("Reports") + "\\" + CACHE_FILENAME;
        }

        /// <summary>
        /// Get node value from xml as string type
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private string GetXmlString(System.Xml.XmlNode node, string name, string defaultValue)
        {
            // A missing element yields the default, so cache files without newer elements such as
            // InUse still load.
            if (node[name] == null) return defaultValue;
            return node[name].InnerText;
        }

        /// <summary>
        /// Get node value from xml as bool type
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private bool GetXmlBool(System.Xml.XmlNode node, string name, bool defaultValue)
        {
            if (node[name] == null) return defaultValue;
            return System.Xml.XmlConvert.ToBoolean(node[name].InnerText);
        }

        /// <summary>
        /// Get xml node as datetime type.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private DateTime GetXmlDateTime(System.Xml.XmlNode node, string name, DateTime defaultValue)
        {
            if (node[name] == null) return defaultValue;
            return System.Xml.XmlConvert.ToDateTime(node[name].InnerText, System.Xml.XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Read cache xml file.
        /// Initialises _CacheData, not _CacheReports.
        /// </summary>
        private void ReadCache()
        {
            // Reading holds the machine-wide mutex so a concurrent WriteCache in another process
            // cannot leave a half-written file under the reader.
            using (Mutex cacheMutex = new Mutex(false, MUTEX_CACHE))
            {
                bool haveMutex = false;
                
                try
                {
                    //try for 5 seconds
                    try
                    {
                        haveMutex = cacheMutex.WaitOne(TimeSpan.FromSeconds(5), false);
                    }
                    catch (AbandonedMutexException)
                    {
                        //normally means other app crashed when it had the mutex
                        //so access should be ok
                        AppUtils.LogError("Report file cache mutex abandoned");
                        // An abandoned mutex is still owned by this thread once the exception is
                        // thrown, so it must be released in the finally block.
                        haveMutex = true;
                    }
                    
                    //access by another app
                    if (haveMutex == false)
                    {
                        AppUtils.LogError("Report file cache access denied by access by another app");
                        // On timeout the cache stays empty and every report is parsed afresh by
                        // the audit that follows.
                        return;
                    }

                    string filename = GetCacheFileName();
                    if (System.IO.File.Exists(filename))
                    {
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops external DTDs or entities from being fetched while
                        // loading.
                        doc.XmlResolver = null;
                        using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            try
                            {
                                doc.Load(fs);
                            }
                            finally
                            {
                                fs.Close();
                            }

                            XmlNode mainNode = doc["Files"];
                            // A file without a Files root makes mainNode null and this loop
                            // throws; the catch below then drops what was read.
                            foreach (XmlNode node in mainNode.ChildNodes)
                            {
                                if (node.Name == "File")
                                {
                                    _CacheData.Add(new ReportCacheItem(GetXmlString(node, "Name", ""),
                                         GetXmlString(node, "Description", ""),
                                         GetXmlString(node, "Culture", "en"),
                                         GetXmlBool(node, "User", false),
                                         GetXmlDateTime(node, "FileDate", DateTime.MinValue),
                                         GetXmlString(node, "FileName", ""),
                                         GetXmlString(node, "DataSources", ""),
                                         GetXmlBool(node, "InUse", true)));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A truncated or malformed cache file is dropped; the audit that follows
                    // parses every report file again and rewrites the cache file.
                    AppUtils.LogError("Report file cache could not be read: " + ex.Message);
                    _CacheData.Clear();
                }
                finally
                {
                    if (haveMutex)
                    {
                        cacheMutex.ReleaseMutex();
                    }
                }
            }
        }

        private string GetFileNameForItem(ReportCacheItem item)
        {
            string result = item.Name + "." + item.Culture + ".frx";

            //in %ProgramData% or %UserProfile%
            if (item.User)
            {
                result = AppUtils.GetAppDataSubfolder("Reports") + "\\" + result;
            }
            else
            {
                result = AppUtils.GetAppSubfolder("Reports", false) + "\\" + result;
            }
            return result;
        }

        private ReportCacheItem MakeNewItemForFile(string filename)
        {
            ReportCacheItem result = new ReportCacheItem();

            string[] parts = Path.GetFileNameWithoutExtension(filename).Split('.');
            result.Name = parts[0];
            if (parts.Length > 1) result.Culture = parts[1]; else result.Culture = "en";
            // A file counts as a user report only when its folder string equals the user report
            // folder exactly.
            result.User = Path.GetDirectoryName(filename) == AppUtils.GetAppDataSubfolder("Reports");
            // MinValue never matches a real write time, so UpdateFiles always parses a newly found
            // file.
            result.FileDate = DateTime.MinValue;
            result.FileName = filename;
            return result;
        }
        
        private bool CheckFile(ReportCacheItem item)
        {
            if (!System.IO.File.Exists(item.FileName))
            {
                return false;
            }

            // Any difference in write time, newer or older, marks the entry stale.
            if (System.IO.File.GetLastWriteTime(item.FileName) != item.FileDate)
            {
                return false;
            }

            return true;
        }

        private ReportCacheItem FindItem(string filename)
        {
            foreach (ReportCacheItem item in _CacheData)
            {
                if (item.FileName == filename)
                {
                    return item;
                }
            }
            return null;
        }

        public int IndexOfItem(string filename)
        {
            for (int i = 0; i < _CacheReports.Count; i++)
            {
                ReportCacheItem item = _CacheReports[i];
                if (item.FileName == filename)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Update the cache if there are changes to the files
        /// that aren't automatically audited
        /// </summary>
        /// <param name="files"></param>
        private void UpdateFiles(string[] files)
        {
            // Entries are matched by exact path string, so the same file reached by a differently
            // written path becomes a second entry.
            foreach (string filename in files)
            {
                ReportCacheItem item = FindItem(filename);
                if (item == null)
                {
                    item = MakeNewItemForFile(filename);
                    _CacheData.Add(item);
                }

                DateTime newDate = System.IO.File.GetLastWriteTime(filename);
                // Only files whose write time differs from the cached one are reparsed; the rest
                // keep their cached description and data sources.
                if (item.FileDate != newDate)
                {
                    item.DataSources.Clear();

                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            try
                            {
                                doc.Load(fs);
                            }
                            finally
                            {
                                fs.Close();
                            }

                            XmlNode mainNode = doc["Report"];

                            if (mainNode != null)
                            {
                                if (mainNode.Attributes["ReportInfo.Description"] != null)
                                {
                                    string desc = mainNode.Attributes["ReportInfo.Description"].Value;
                                    // Multi-line descriptions are flattened to one line for the
                                    // grid.
                                    item.Description = desc.Replace("\r\n", " ");
                                }

                                //<BusinessObjectDataSource Name="Deremained" ReferenceName="BLAST_Explosives.Deremained" DataType="null" Enabled="true">
                                XmlNode datasets = mainNode["Dictionary"];
                                if (datasets != null)
                                {
                                    foreach (XmlNode child in datasets.ChildNodes)
                                    {
                                        if (child.LocalName == "BusinessObjectDataSource" && child.Attributes["Name"] != null)
                                        {
                                            item.DataSources.Add(child.Attributes["Name"].Value);
                                        }
                                    }
                                }

                            }

                            // The date is stored only after parsing, so a file that fails
                            // mid-parse gets the fallback description below but is still not
                            // reparsed until it changes.
                            item.FileDate = newDate;
                        }
                    }
                    catch
                    {
                        // Unreadable or invalid XML is still listed; it keeps whatever data
                        // sources were collected before the failure.
                        item.Description = "No description";
                        item.FileDate = newDate;
                    }
                }
            }
        }


        /// <summary>
        /// Audit the user and program folders for new or backdated files
        /// Update and write cache if any changes
        /// </summary>
        private void CheckForUpdates()
        {
            // Both folders must exist, otherwise GetFiles throws and construction of the cache
            // fails.
            string[] programFiles = System.IO.Directory.GetFiles(AppUtils.GetAppSubfolder("Reports", false), "*.frx");
            string[] userFiles = System.IO.Directory.GetFiles(AppUtils.GetAppDataSubfolder("Reports"), "*.frx");
            string programFolder = AppUtils.GetAppSubfolder("Reports", false);
            string userFolder = AppUtils.GetAppDataSubfolder("Reports");

            UpdateFiles(programFiles);
            UpdateFiles(userFiles);

            //strip out files that don't exist (deleted or different folders)
            for (int x = _CacheData.Count - 1; x >= 0; x--)
            {
                // Entries from the cache file whose folder no longer matches either current folder
                // are dropped, which covers a moved user profile or install location.
                if (!System.IO.File.Exists(_CacheData[x].FileName) ||
                   (Path.GetDirectoryName(_CacheData[x].FileName) != programFolder &&
                    Path.GetDirectoryName(_CacheData[x].FileName) != userFolder))
                {
                    _CacheData.RemoveAt(x);
                }
            }

            //always save, in case we removed items
            WriteCache();

            //make report list so that user overloaded reports override system (same names)
            MakeReportList();
        }

        private void SetCulture(string value)
        {
            if (_culture != value)
            {
                _culture = value;
                MakeReportList();
            }
        }

        /// <summary>
        ///  This is the list of reports that will actually be used by the app.
        ///  
        ///  Files are only included if they correspond to the requested culture
        ///  but are overridden if there is a user version of the culture required.
        /// </summary>
        private void MakeReportList()
        {
            //from scratch
            _CacheReports.Clear();

            //start with user reports
            foreach (ReportCacheItem item in _CacheData)
            {
                if (item.InUse)
                {
                    if (item.User)
                    {
                        // An empty culture admits every culture, so Name.en and Name.de both
                        // appear.
                        if (_culture == "" || _culture == item.Culture)
                        {
                            _CacheReports.Add(item);
                        }
                    }
                }
            }

            //add program reports, unless there is a user version of the report     
            foreach (ReportCacheItem item in _CacheData)
            {
                if (item.InUse)
                {
                    // Contains uses Equals, comparing Name and Culture only, not the path.
                    if (!item.User && !_CacheReports.Contains(item))
                    {
                        if (_culture == "" || _culture == item.Culture)
                        {
                            _CacheReports.Add(item);
                        }
                    }
                }
            }
        }


        private void WriteNode(XmlTextWriter writer, string name, string value)
        {
            writer.WriteStartElement(name);
            writer.WriteString(value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns false when the mutex is not obtained in five seconds; nothing is written then.
        /// </summary>
        private bool WriteCache()
        {
            using (Mutex cacheMutex = new Mutex(false, MUTEX_CACHE))
            {
                bool haveMutex = false;

                try
                {
                    //try for 5 seconds
                    try
                    {
                        haveMutex = cacheMutex.WaitOne(TimeSpan.FromSeconds(5), false);
                    }
                    catch (AbandonedMutexException)
                    {
                        //normally means other app crashed when it had the mutex
                        //so access should be ok
                        AppUtils.LogError("Report cache mutex abandoned");
                        haveMutex = true;
                    }

                    //access by another app
                    if (haveMutex == false)
                    {
                        AppUtils.LogError("Report cache access denied by access by another app");
                        return false;
                    }

                    // XmlTextWriter creates or truncates the file, so the whole cache is rewritten
                    // each time.
                    using (XmlTextWriter writer = new XmlTextWriter(GetCacheFileName(), Encoding.UTF8))
                    {
                        writer.WriteStartDocument();
                        writer.WriteStartElement("Files");

                        foreach (ReportCacheItem r in _CacheData)
                        {
                            writer.WriteStartElement("File");
                            WriteNode(writer, "FileName", r.FileName);
                            WriteNode(writer, "Name", r.Name);
                            WriteNode(writer, "Description", r.Description);
                            WriteNode(writer, "Culture", r.Culture);
                            WriteNode(writer, "User", XmlConvert.ToString(r.User));
                            // Local mode must match the mode in GetXmlDateTime, otherwise every
                            // date compares unequal on reload and every file is reparsed.
                            WriteNode(writer, "FileDate", XmlConvert.ToString(r.FileDate, XmlDateTimeSerializationMode.Local));
                            WriteNode(writer, "DataSources", r.DataSourceStr);
                            WriteNode(writer, "InUse", XmlConvert.ToString(r.InUse));
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                    }

                    return true;

                }
                finally
                {
                    if (haveMutex)
                    {
                        cacheMutex.ReleaseMutex();
                    }
                }
            }
        }

    }

    public class ReportCacheItem
    {
        /// <summary>
        /// Never null; callers may clear and add without checks.
        /// </summary>
        List<String> _DataSources = new List<string>();

        /// <summary>
        /// Name cached from FRX file metadata
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description cached from FRX file metadata
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Culture cached from FRX file metadata
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// If "User" specific report or bundled with app
        /// </summary>
        public bool User { get; set; }

        /// <summary>
        /// Date on FRX file when cached
        /// </summary>
        public DateTime FileDate { get; set; }

        /// <summary>
        /// Path to frx file
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// List of data sources required by report (from metadata)
        /// </summary>
        public List<string> DataSources { get { return _DataSources; } }

        /// <summary>
        /// If report is in use (not used for new files)
        /// </summary>
        public bool InUse { get; set; }

        /// <summary>
        /// String of data sources, (pipe) separated
        /// </summary>
        public string DataSourceStr
        {
            // Joins with "|", e.g. ["Holes","Decks"] gives "Holes|Decks" and an empty list gives
            // "".
            get
            {
                string result = "";
                for (int i = 0; i < _DataSources.Count; i++)
                {
                    if (i == 0)
                    {
                        result += _DataSources[i];
                    }
                    else
                    {
                        result += "|" + _DataSources[i];
                    }
                }
                return result;
            }
            set
            {
                // Empty entries are skipped, so a round trip of no sources gives an empty list.
                string[] parts = value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                _DataSources.Clear();

                foreach (string s in parts)
                {
                    _DataSources.Add(s);
                }
            }
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public ReportCacheItem()
        {
            Name = "";
            Description = "";
            Culture = "en";
            FileDate = DateTime.MinValue;
            FileName = "";
            // New items default to user reports; MakeNewItemForFile sets User from the folder.
            User = true;
            InUse = true;
        }

        /// <summary>
        /// Constructor with all data - name, description, culture, data sources
        /// User (user or system folder) and if the report is to be used or not - default is true.
        /// </summary>
        public ReportCacheItem(string name, string description, string culture, bool user, DateTime date, string filename, string datasources, bool inUse)
        {
            Name = name;
            Description = description;
            User = user;
            Culture = culture;
            FileDate = date;
            FileName = filename;
            DataSourceStr = datasources;
            InUse = inUse;
        }

        /// <summary>
        /// Name and culture must be unique, can't have 2 names or 2 cultures of same name
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            ReportCacheItem comp = obj as ReportCacheItem;

            if (comp == null) return false;

            // Path and User are ignored, so a user and a bundled copy of the same report are
            // equal; MakeReportList depends on this for overriding.
            return Name == comp.Name && Culture == comp.Culture;
        }

        public override int GetHashCode()
        {
            // Built from the same fields as Equals so equal items hash alike.
            return (Name + "|" + Culture).GetHashCode();
        }
    }
}
