/*
 * Starts the test server under mono on a free loopback port, pointing it at a private copy of its
 * data file, and waits until the port accepts connections. Dispose kills the process and deletes
 * the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    // The stand-in server (stubs/Server) under mono on a free loopback port, with a copy of its data file.
    public sealed class StandInServerFixture : IDisposable
    {
        readonly Process process;
        readonly string dir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public StandInServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "stubs", "Server", "bin", "StandInServer.exe"))) root = Path.GetDirectoryName(root);
            if (root == null) throw new FileNotFoundException("stubs/Server/bin/StandInServer.exe is not built");
            string server = Path.Combine(root, "stubs", "Server");
            Directory.CreateDirectory(dir);
            // Works on a copy, so the server's writes never touch the checked-in data file.
            File.Copy(Path.Combine(server, "data.xml"), Path.Combine(dir, "data.xml"));
            int port = FreePort();
            Url = "http://127.0.0.1:" + port;
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(server, "bin", "StandInServer.exe") + "\" " + port + " \"" + Path.Combine(dir, "data.xml") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Stdout is read and discarded, so the redirected output can't fill its pipe and block
            // the server.
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            // Tries to connect every 100 ms. It rethrows after about 30 seconds, or at once if the
            // server has exited.
            for (int i = 0; ; i++)
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (i > 300 || process.HasExited) throw; Thread.Sleep(100); }
        }

        public static int FreePort()
        {
            // Port 0 lets the operating system pick a free port. Stopping the listener releases it
            // for the caller.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Cleanup errors are swallowed so Dispose never throws.
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch { }
            try { Directory.Delete(dir, true); } catch { }
        }
    }
}
