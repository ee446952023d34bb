using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FendaNex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// cUpdatesXML reads the update feed from an HttpListener standing for the stats host (404 when
    /// there is no feed) and rates it against the program's version.
    /// </summary>
    public class UpdatesTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly cGlobal g = new cGlobal();
        readonly Version cur = typeof(cUpdatesXML).Assembly.GetName().Version;
        string feed;

        public UpdatesTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            g.TaldeTo_Stats_URL = "http://127.0.0.1:" + port;
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    if (feed == null || ctx.Request.Url.AbsolutePath != "/downloads/NorleLin/NorleLin_updates_v2.xml") ctx.Response.StatusCode = 404;
                    else { byte[] b = Encoding.UTF8.GetBytes(feed); ctx.Response.OutputStream.Write(b, 0, b.Length); }
                    ctx.Response.Close();
                }
            }
            catch (Exception) { } // listener stopped
        }

        public void Dispose() { listener.Close(); }

        string Ver(int minorStep) { return cur.Major + "." + (cur.Minor + minorStep) + ".0.0"; }

        static string Entry(string number, string required)
        {
            return "<version><version_number>" + number + "</version_number><required>" + required + "</required><release_date>2025-06-02</release_date>"
                + "<file_format>zip</file_format><relative_url>/downloads/NorleLin/TaldeToForQuickBooks_" + number + ".zip</relative_url><prerequisite_version></prerequisite_version></version>";
        }

        cUpdatesXML Load(params string[] versions)
        {
            feed = "<updates><updatefile_version>3</updatefile_version><update_xml_format_version>2</update_xml_format_version><versions>"
                + string.Concat(versions) + "</versions></updates>";
            var updates = new cUpdatesXML(g);
            Assert.True(updates.LoadXMLFromWeb());
            return updates;
        }

        [Fact]
        public void LoadXMLFromWeb_ParsesFeedIntoVersions()
        {
            cUpdatesXML updates = Load(Entry(Ver(1), "No"), Entry(Ver(0), "Yes"));
            Assert.Equal("3", updates.updatefile_version);
            Assert.Equal(new[] { Ver(1) + "|2025-06-02|No", Ver(0) + "|2025-06-02|Yes" }, updates.versions.ConvertAll(v => v.ToString()));
            Assert.Equal("/downloads/NorleLin/TaldeToForQuickBooks_" + Ver(1) + ".zip", updates.versions[0].relative_url);
        }

        [Fact]
        public void LoadXMLFromWeb_NoFeed_ReturnsFalseAndKeepsNoVersions()
        {
            var updates = new cUpdatesXML(g);
            Assert.False(updates.LoadXMLFromWeb());
            Assert.Empty(updates.versions);
        }

        [Fact]
        public void CheckForUpdates_OnlyCurrentAndOlder_NotNeeded()
        {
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
    }
}
