using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the updater program (mono TaldeToForQBUpdater.EXE url) from a folder of its own against
    /// the stand-in server, which serves the update zip 4.2.0.0 and answers 404 for any other.
    /// </summary>
    public class UpdaterTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, and the updater installs into it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "updater_" + Guid.NewGuid().ToString("N"));
        readonly string downloads;

        public UpdaterTests(StandInServerFixture server)
        {
            Directory.CreateDirectory(dir);
            // The updater is copied in so it runs from, and writes into, the test folder rather
            // than the build output.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaldeToForQBUpdater.EXE"), Path.Combine(dir, "TaldeToForQBUpdater.EXE"));
            downloads = server.Url + "/downloads/NorleLin/";
        }

        Process StartUpdater(string zip, string from = null)
        {
            // The zip name is appended directly to the base URL, so the base must end in "/". The
            // working directory is the test folder.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "TaldeToForQBUpdater.EXE") + "\" " + (from ?? downloads) + zip) { UseShellExecute = false, WorkingDirectory = dir };
            // MONO_IOMAP=all has mono match file paths without regard to case or separator style.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        static string[] UpdaterLogLines()
        {
            // Logs are kept under the machine-wide application data folder, not the test folder,
            // so lines from earlier runs are present too.
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TaldeToForQBUpdater");
            if (!Directory.Exists(root)) return new string[0];
            return Directory.GetFiles(root, "TaldeToForQBUpdater_*.Log", SearchOption.AllDirectories).SelectMany(File.ReadAllLines).ToArray();
        }

        [Fact]
        public void Downloads_unpacks_and_installs_the_zip()
        {
            using (var p = StartUpdater("TaldeToForQuickBooks_4.2.0.0.zip"))
            {
                // Waits up to 60 seconds, then kills the updater so a hung run cannot outlive the
                // test.
                bool finished = p.WaitForExit(60000);
                if (!finished) p.Kill();
                Assert.True(finished, "the updater did not finish");
            }

            // The marker file from the zip must be in place and name the version. The zip and the
            // temp folder must already be removed.
            Assert.Contains("4.2.0.0", File.ReadAllText(Path.Combine(dir, "TaldeToUpdateMarker.txt")));
            Assert.True(File.Exists(Path.Combine(dir, "docs", "TaldeToUpdateNotes.txt"))); // an entry in a folder of the zip
            Assert.False(File.Exists(Path.Combine(dir, "TaldeToForQuickBooks_4.2.0.0.zip")));
            Assert.False(Directory.Exists(Path.Combine(dir, "temp")));
        }

        [Fact]
        public void Missing_zip_shows_the_download_error_and_installs_nothing()
        {
            using (var p = StartUpdater("TaldeToForQuickBooks_4.1.0.0.zip"))
            {
                // The log tags lines with the process id in eight uppercase hex digits, e.g. id
                // 4660 gives "[P:00001234".
                string pid = "[P:" + p.Id.ToString("X8");
                bool logged = false;
                // Polls every 500 ms for up to a minute until a line from this process reports the
                // download error with a 404.
                for (int i = 0; i < 120 && !logged; i++)
                {
                    Thread.Sleep(500);
                    logged = UpdaterLogLines().Any(l => l.Contains(pid) && l.Contains("Error during the Download") && l.Contains("404"));
                }
                bool exited = p.HasExited;
                if (!exited) p.Kill();
                Assert.True(logged, "no download error logged");
                // The updater must still be running, waiting on its error screen. It is killed
                // only after exited has been recorded.
                Assert.False(exited); // it waits on its error screen, without installing or relaunching
            }
            Assert.False(File.Exists(Path.Combine(dir, "TaldeToUpdateMarker.txt")));
            // Neither the marker nor the zip may appear, so nothing was installed or left behind.
            Assert.False(File.Exists(Path.Combine(dir, "TaldeToForQuickBooks_4.1.0.0.zip")));
        }

        [Fact]
        public void Installer_that_cannot_start_is_logged_and_the_update_finishes()
        {
            // The install list names a file that is no program: Process.Start refuses it, as when elevation is declined.
            var zip = new MemoryStream();
            // leaveOpen is true so the memory stream can still be read after the archive is
            // disposed and written out. setup.txt is empty, and the install list holds its name.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (string name in new[] { "_TaldeTo_FilesToInstall.txt", "setup.txt" })
                    using (var w = new StreamWriter(archive.CreateEntry(name).Open())) w.Write(name == "setup.txt" ? "" : "setup.txt");
            string url = "http://127.0.0.1:" + StandInServerFixture.FreePort() + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers a single request with the zip bytes, whatever path is asked for.
                listener.BeginGetContext(ar => { var ctx = listener.EndGetContext(ar); ctx.Response.OutputStream.Write(zip.ToArray(), 0, (int)zip.Length); ctx.Response.Close(); }, null);
                // The local listener's URL replaces the server's downloads path, so the zip name
                // is appended to it.
                using (var p = StartUpdater("TaldeToForQuickBooks_4.2.1.0.zip", url))
                {
                    bool finished = p.WaitForExit(60000);
                    if (!finished) p.Kill();
                    Assert.True(finished, "the updater did not finish");
                    // The failed launch must be logged by this process with the installer's full
                    // path, and the updater must still exit within the wait.
                    Assert.Contains(UpdaterLogLines(), line => line.Contains("[P:" + p.Id.ToString("X8")) && line.Contains("Exception launching " + Path.Combine(dir, "setup.txt")));
                }
            }
        }

        public void Dispose()
        {
            // An IOException while deleting the folder is ignored rather than failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
