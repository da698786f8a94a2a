// Test helper: starts the SQL Server and content store stand-ins once per test run, on free ports
// and a fresh database made from db/schema.sql and the sample data, and points the app settings at
// them, so that test runs don't meet each other.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace PLManager.Tests
{
    /// <summary>
    /// Start must run first. ConnectionString and Url read the settings that Start rewrites.
    /// </summary>
    public static class StandIns
    {
        /// <summary>
        /// Non-null once the server process has been started, which lets Start return early on
        /// later calls.
        /// </summary>
        private static Process _servers;

        public static string ConnectionString => ConfigurationManager.AppSettings["dbConnectionString"];

        /// <summary>
        /// Walks up from the base directory until PLManager.sln is found. The tests must therefore
        /// run inside the directory tree that holds the solution.
        /// </summary>
        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "PLManager.sln")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string Url(string path)
        {
            // The path is resolved with Uri rules, so a leading "/" replaces any path in the base
            // URL.
            return new Uri(new Uri(ConfigurationManager.AppSettings["contentStoreUrl"]), path).ToString();
        }

        /// <summary>The app settings the program reads: the cached section of Mono's configuration system.</summary>
        public static KeyValueConfigurationCollection Settings
        {
            get
            {
                // Reads the private static configSystem field and its non-public Configuration
                // through reflection. This is the section behind ConfigurationManager.AppSettings,
                // so edits through it are seen without a reload. It depends on those private
                // member names.
                object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                return ((Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port. Stopping the listener releases the port
            // for the server process to take later.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static void Start()
        {
            // The lock makes sure that concurrently starting test classes launch only one process.
            lock (typeof(StandIns))
            {
                if (_servers != null)
                    return;
                AuthenticatedUser.CurrentUser.UserName = Environment.UserName;
                // A new file name on every run means each run gets its own database.
                string db = Path.Combine(Path.GetTempPath(), "plmanager-test-" + Guid.NewGuid().ToString("N") + ".db");
                string root = Root;
                int sqlPort = FreePort(), httpPort = FreePort();
                var settings = Settings;
                // Only the host and port text is replaced, in both connection strings. A setting
                // without that text is left unchanged.
                foreach (string key in new[] { "dbConnectionString", "PSOPSConnectionString" })
                    settings[key].Value = settings[key].Value.Replace("127.0.0.1,14331", "127.0.0.1," + sqlPort);
                settings["contentStoreUrl"].Value = settings["contentStoreUrl"].Value.Replace(":18081", ":" + httpPort);
                _servers = Process.Start(new ProcessStartInfo("dotnet",
                    $"\"{root}/stubs/Servers/bin/Debug/net10.0/Servers.dll\" --sql-port {sqlPort} --http-port {httpPort} --db \"{db}\" " +
                    $"--schema \"{root}/db/schema.sql\" --data \"{root}/stubs/data/sample-data.sql\" --pages \"{root}/stubs/data/pages\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                // Blocks until the process writes its first line. Any line other than READY stops
                // the run.
                string line = _servers.StandardOutput.ReadLine();
                if (line != "READY")
                    throw new InvalidOperationException("The stand-ins did not start: " + line);
                // Both events may fire, so errors from killing the process or deleting the file
                // are swallowed.
                EventHandler stop = (s, e) => { try { _servers.Kill(); File.Delete(db); } catch { } };
                AppDomain.CurrentDomain.DomainUnload += stop;
                AppDomain.CurrentDomain.ProcessExit += stop;
            }
        }
    }
}
