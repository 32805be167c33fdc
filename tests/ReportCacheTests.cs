/*
 * Tests ReportCache, which lists templates from the program and user folders and keeps
 * per-template settings in Cache.xml in the user folder. DesignReports keeps bundled templates
 * even when a user copy exists, while Reports is filtered by Culture and in-use state and shows
 * the user copy in place of a bundled one of the same name. Update is expected to follow changed,
 * unreadable and deleted files.
 */
using System;
using System.IO;
using System.Linq;
using Galmevo.SPReporting.Classes;
using Xunit;

namespace Galmevo.SPReporting.Tests
{
    public class ReportCacheTests : TestSupport
    {
        [Fact]
        public void ListsProgramAndUserTemplatesWithTheUserOneHidingTheBundledOne()
        {
            // The trailing arguments are data source names, and DataSources is expected to return
            // them in the same order.
            WriteTemplate(UserFolder, "BlastSummary.en.frx", "My summary", "x", "RPTHeader");
            WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x", "RPTHole", "RPTHeader");

            ReportCache cache = new ReportCache("en");

            // Filtering on !User picks the bundled copy that DesignReports still holds beside the
            // user one.
            ReportCacheItem bundled = cache.DesignReports.Single(r => r.Name == "BlastSummary" && !r.User);
            Assert.Equal("Blast summary", bundled.Description);
            Assert.Equal(new[] { "RPTHeader", "RPTBlastSummary" }, bundled.DataSources);
            ReportCacheItem summary = cache.Reports.Single(r => r.Name == "BlastSummary");
            Assert.True(summary.User);
            Assert.Equal("My summary", summary.Description);
            Assert.Equal(new[] { "RPTHole", "RPTHeader" }, cache.Reports.Single(r => r.Name == "Loads").DataSources);
        }

        [Fact]
        public void CultureFilterListsOneLanguageAndEmptyListsAll()
        {
            WriteTemplate(UserFolder, "Loads.de.frx", "Ladung", "x");

            // Culture de lists only Loads, an empty culture lists both languages, and setting
            // Culture on an existing cache refilters Reports.
            Assert.Equal(new[] { "Loads" }, new ReportCache("de").Reports.Select(r => r.Name));
            ReportCache cache = new ReportCache("");
            Assert.Equal(new[] { "BlastSummary.en", "Loads.de" }, cache.Reports.Select(r => r.Name + "." + r.Culture).OrderBy(n => n));
            cache.Culture = "en";
            Assert.Equal(new[] { "BlastSummary" }, cache.Reports.Select(r => r.Name));
        }

        [Fact]
        public void InUseAndDescriptionAreKeptInTheCacheFileAcrossInstances()
        {
            ReportCache cache = new ReportCache();
            ReportCacheItem item = cache.DesignReports.Single(r => r.Name == "BlastSummary");
            item.InUse = false;
            item.Description = "Edited";
            cache.Save();

            // The new instance reads Cache.xml, so BlastSummary is left out of Reports because
            // InUse is false, while DesignReports still has it with the edited description.
            ReportCache again = new ReportCache("en");
            Assert.True(File.Exists(Path.Combine(UserFolder, "Cache.xml")));
            Assert.Empty(again.Reports);
            Assert.Equal("Edited", again.DesignReports.Single(r => r.Name == "BlastSummary").Description);

            string cacheFile = Path.Combine(UserFolder, "Cache.xml");
            // Cutting the file to its first 120 characters leaves broken XML, and a new cache then
            // falls back to the template's own description, keeps it in use and writes a complete
            // file ending in </Files>.
            File.WriteAllText(cacheFile, File.ReadAllText(cacheFile).Substring(0, 120));
            Assert.Equal("Blast summary", new ReportCache("en").Reports.Single().Description);
            Assert.EndsWith("</Files>", File.ReadAllText(cacheFile));
        }

        [Fact]
        public void UpdateFollowsChangedDeletedAndUnreadableFiles()
        {
            string loads = WriteTemplate(UserFolder, "Loads.en.frx", "Loads", "x");
            ReportCache cache = new ReportCache("en");

            WriteTemplate(UserFolder, "Loads.en.frx", "Loads changed", "x");
            // The write time is pushed a minute ahead so it differs from the one the cache
            // recorded when it first read Loads.
            File.SetLastWriteTime(loads, DateTime.Now.AddMinutes(1));
            // A file that is not a template is still listed, with the description No description.
            File.WriteAllText(Path.Combine(UserFolder, "Broken.en.frx"), "not a template");
            cache.Update();
            Assert.Equal("Loads changed", cache.Reports.Single(r => r.Name == "Loads").Description);
            Assert.Equal("No description", cache.Reports.Single(r => r.Name == "Broken").Description);

            // Once the file is deleted, Update drops Loads from both lists.
            File.Delete(loads);
            cache.Update();
            Assert.DoesNotContain(cache.DesignReports, r => r.Name == "Loads");
            Assert.DoesNotContain(cache.Reports, r => r.Name == "Loads");
        }
    }
}
