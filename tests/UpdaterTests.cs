using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the updater program (mono TaldeToForQBUpdater.EXE url) from a folder of its own against
    /// an HttpListener that serves the update zip, or answers 404 when there is none.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "updater_" + Guid.NewGuid().ToString("N"));
        readonly HttpListener listener = new HttpListener();
        readonly string url;
        byte[] zip;

        public UpdaterTests()
        {
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaldeToForQBUpdater.EXE"), Path.Combine(dir, "TaldeToForQBUpdater.EXE"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            url = "http://127.0.0.1:" + port + "/downloads/NorleLin/TaldeToForQuickBooks_4.2.0.0.zip";
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    if (zip == null) ctx.Response.StatusCode = 404;
                    else ctx.Response.OutputStream.Write(zip, 0, zip.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception) { } // listener stopped
        }

        Process StartUpdater()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "TaldeToForQBUpdater.EXE") + "\" " + url) { UseShellExecute = false, WorkingDirectory = dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        static string[] UpdaterLogLines()
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TaldeToForQBUpdater");
            if (!Directory.Exists(root)) return new string[0];
            return Directory.GetFiles(root, "TaldeToForQBUpdater_*.Log", SearchOption.AllDirectories).SelectMany(File.ReadAllLines).ToArray();
        }

        [Fact]
        public void Downloads_unpacks_and_installs_the_zip()
        {
            using (var ms = new MemoryStream())
            {
                using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (var w = new StreamWriter(archive.CreateEntry("TaldeToUpdateMarker.txt").Open()))
                    w.Write("4.2.0.0");
                zip = ms.ToArray();
            }

            using (var p = StartUpdater())
            {
                bool finished = p.WaitForExit(60000);
                if (!finished) p.Kill();
                Assert.True(finished, "the updater did not finish");
            }

            Assert.Equal("4.2.0.0", File.ReadAllText(Path.Combine(dir, "TaldeToUpdateMarker.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "TaldeToForQuickBooks_4.2.0.0.zip")));
            Assert.False(Directory.Exists(Path.Combine(dir, "temp")));
        }

        [Fact]
        public void Missing_zip_shows_the_download_error_and_installs_nothing()
        {
            using (var p = StartUpdater())
            {
                string pid = "[P:" + p.Id.ToString("X8");
                bool logged = false;
                for (int i = 0; i < 120 && !logged; i++)
                {
                    Thread.Sleep(500);
                    logged = UpdaterLogLines().Any(l => l.Contains(pid) && l.Contains("Error during the Download") && l.Contains("404"));
                }
                bool exited = p.HasExited;
                if (!exited) p.Kill();
                Assert.True(logged, "no download error logged");
                Assert.False(exited); // it waits on its error screen, without installing or relaunching
            }
            Assert.False(File.Exists(Path.Combine(dir, "TaldeToUpdateMarker.txt")));
        }

        public void Dispose()
        {
            listener.Close();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
