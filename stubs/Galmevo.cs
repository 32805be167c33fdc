// Stand-in for the host program's Galmevo.Utils and Galmevo.CommonDesign libraries: the UI
// language, unit names, hole ids, detonator positions and the current blast. Written for this
// module from its callers.
using System.Globalization;
using System.Threading;

namespace Galmevo.Utils
{
    /// <summary>
    /// The language of the program's user interface.
    /// </summary>
    public static class LocalizationMgr
    {
        /// <summary>
        /// The UI culture's language as "en", "de", "zh-Hans" and so on; "en" for the invariant
        /// culture.
        /// </summary>
        public static string CurrentCultureName
        {
            get
            {
                CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
                if (culture.Name == "")
                {
                    return "en";
                }
                if (culture.TwoLetterISOLanguageName == "zh")
                {
                    return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO") ? "zh-Hant" : "zh-Hans";
                }
                return culture.TwoLetterISOLanguageName;
            }
        }
    }

    /// <summary>
    /// Kinds of quantity that have a display unit.
    /// </summary>
    public enum UnitType
    {
        Length,
        Depth,
        Diameter,
        Temperature,
        Area,
        Volume,
        DeckWeight,
        ProductWeight,
        BulkWeight,
        PPV,
        Airblast,
        Mass,
        Density,
        Units
    }

    /// <summary>
    /// Display units of the program, metric.
    /// </summary>
    public static class UnitsMgr
    {
        public static string UnitStr(UnitType type)
        {
            switch (type)
            {
                case UnitType.Length:
                case UnitType.Depth:
                    return "m";
                case UnitType.Diameter:
                    return "mm";
                case UnitType.Temperature:
                    return "°C";
                case UnitType.Area:
                    return "m²";
                case UnitType.Volume:
                    return "m³";
                case UnitType.DeckWeight:
                case UnitType.ProductWeight:
                case UnitType.Mass:
                    return "kg";
                case UnitType.BulkWeight:
                    return "t";
                case UnitType.PPV:
                    return "mm/s";
                case UnitType.Airblast:
                    return "dB";
                case UnitType.Density:
                    return "g/cm³";
                default:
                    return "units";
            }
        }
    }
}

namespace Galmevo.CommonDesign
{
    /// <summary>
    /// Where a detonator sits in a hole.
    /// </summary>
    public enum InitPointPosition
    {
        Bottom,
        Middle,
        Top,
        Custom
    }

    /// <summary>
    /// A hole of the blast design; here only the hole id rule.
    /// </summary>
    public class BaseHole
    {
        /// <summary>
        /// Splits a hole id "LINE-NUMext" into its line, number and the text after the number:
        /// "AA-105" gives "AA", "105", "" and "B-7a" gives "B", "7", "a". Without a dash the line
        /// is empty.
        /// </summary>
        public static void SplitHoleID(string id, out string line, out string num, out string ext)
        {
            id = id ?? "";
            int dash = id.LastIndexOf('-');
            line = dash < 0 ? "" : id.Substring(0, dash);
            string rest = id.Substring(dash + 1);
            int digits = 0;
            while (digits < rest.Length && char.IsDigit(rest[digits]))
            {
                digits++;
            }
            num = rest.Substring(0, digits);
            ext = rest.Substring(digits);
        }
    }

    /// <summary>
    /// Header of the current blast.
    /// </summary>
    public class BlastHeader
    {
        public string Comment { get; set; }
    }

    /// <summary>
    /// Design settings of the current blast.
    /// </summary>
    public class SPDesignData
    {
        public bool AllowSubMSTiming { get; set; }
    }
}

namespace Galmevo.CommonDesign.BlastContext
{
    /// <summary>
    /// The host's current blast, set by the host.
    /// </summary>
    public static class Context
    {
        private static BlastHeader _BlastHeader = new BlastHeader();
        private static SPDesignData _SPDesignData = new SPDesignData();

        public static BlastHeader BlastHeader
        {
            get { return _BlastHeader; }
            set { _BlastHeader = value; }
        }

        public static SPDesignData SPDesignData
        {
            get { return _SPDesignData; }
            set { _SPDesignData = value; }
        }
    }
}
