// Stand-in for the host program's analytics service: it sends nothing anywhere and writes each
// event to the log instead.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Adapa.Utils.IO;

namespace SHOTPlus.Services
{
    public class AnalyticsService
    {
        private static readonly AnalyticsService _Instance = new AnalyticsService();

        public static AnalyticsService Instance
        {
            get { return _Instance; }
        }

        public void TrackFormView(Form form)
        {
            LogFile.Add(LogLevel.Debug, "Analytics form view " + form.Name);
        }

        public void TrackEvent(string name, IDictionary<string, string> properties, IDictionary<string, double> metrics)
        {
            string text = "Analytics event " + name;
            if (properties != null)
            {
                text += " " + string.Join(" ", properties.Select(p => p.Key + "=" + p.Value));
            }
            if (metrics != null)
            {
                text += " " + string.Join(" ", metrics.Select(m => m.Key + "=" + m.Value));
            }
            LogFile.Add(LogLevel.Debug, text);
        }
    }
}
