/*
 * Tests cUpdatesXML's feed download and its rating of versions against the version of the assembly
 * that defines cUpdatesXML. Feed entries are built relative to that version, so the rating tests
 * hold whatever the program's version is. Load parses a feed given in memory, while the
 * LoadXMLFromWeb tests fetch the fixture's feed through TaldeTo_Stats_URL.
 */
using System;
using FendaNex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// cUpdatesXML reads the stand-in server's update feed (404 when there is no feed) and rates a
    /// feed against the program's version.
    /// </summary>
    public class UpdatesTests : IClassFixture<StandInServerFixture>
    {
        /// <summary>
        /// A new instance per test, so the URL change in the no-feed test does not carry into other
        /// tests.
        /// </summary>
        readonly cGlobal g = new cGlobal();
        readonly Version cur = typeof(cUpdatesXML).Assembly.GetName().Version;

        public UpdatesTests(StandInServerFixture server) { g.TaldeTo_Stats_URL = server.Url; }

        string Ver(int minorStep) { return cur.Major + "." + (cur.Minor + minorStep) + ".0.0"; }

        static string Entry(string number, string required)
        {
            return "<version><version_number>" + number + "</version_number><required>" + required + "</required><release_date>2025-06-02</release_date>"
                + "<file_format>zip</file_format><relative_url>/downloads/NorleLin/TaldeToForQuickBooks_" + number + ".zip</relative_url><prerequisite_version></prerequisite_version></version>";
        }

        cUpdatesXML Load(params string[] versions)
        {
            return new cUpdatesXML(g, "<updates><updatefile_version>3</updatefile_version><update_xml_format_version>2</update_xml_format_version><versions>"
                + string.Concat(versions) + "</versions></updates>");
        }

        [Fact]
        public void LoadXMLFromWeb_ParsesFeedIntoVersions()
        {
            var updates = new cUpdatesXML(g);
            Assert.True(updates.LoadXMLFromWeb());
            Assert.Equal("3", updates.updatefile_version);
            Assert.Equal(new[] { "4.2.0.0|2025-06-02|No", "4.1.0.0|2025-03-10|Yes", "4.0.0.0|2024-11-18|No", "3.9.0.0|2024-08-05|No" }, updates.versions.ConvertAll(v => v.ToString()));
            Assert.Equal("/downloads/NorleLin/TaldeToForQuickBooks_4.2.0.0.zip", updates.versions[0].relative_url);
        }

        [Fact]
        public void LoadXMLFromWeb_NoFeed_ReturnsFalseAndKeepsNoVersions()
        {
            // Appending a path that the fixture does not serve makes the feed request fail.
            g.TaldeTo_Stats_URL += "/nowhere";
            var updates = new cUpdatesXML(g);
            Assert.False(updates.LoadXMLFromWeb());
            Assert.Empty(updates.versions);
        }

        [Fact]
        public void CheckForUpdates_OnlyCurrentAndOlder_NotNeeded()
        {
            // The current version and a lower major version, both marked required, still rate
            // NotNeeded, because neither is newer.
            Assert.Equal(cUpdatesXML.VersionUpdateStatus.NotNeeded, Load(Entry(Ver(0), "Yes"), Entry(cur.Major - 1 + ".9.0.0", "Yes")).CheckForUpdates());
        }

        [Fact]
        public void CheckForUpdates_NewerOptional_Available()
        {
            Assert.Equal(cUpdatesXML.VersionUpdateStatus.Available, Load(Entry(Ver(1), "No"), Entry(Ver(0), "Yes")).CheckForUpdates());
        }

        [Fact]
        public void CheckForUpdates_NewerRequired_Required()
        {
            Assert.Equal(cUpdatesXML.VersionUpdateStatus.Required, Load(Entry(Ver(2), "Yes"), Entry(Ver(1), "No")).CheckForUpdates());
        }

        [Fact]
        public void CheckForUpdates_NewerOptionalBeforeNewerRequired_Required()
        {
            // The optional newer entry comes first, yet the test expects Required, so a required
            // newer entry further down the list still decides the result.
            Assert.Equal(cUpdatesXML.VersionUpdateStatus.Required, Load(Entry(Ver(2), "No"), Entry(Ver(1), "Yes")).CheckForUpdates());
        }
    }
}
