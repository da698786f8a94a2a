// Test helper: starts the SQL Server and content store stand-ins once per test run, on a fresh
// database made from db/schema.sql and the sample data.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace PLManager.Tests
{
    public static class StandIns
    {
        private static Process _servers;

        public static string ConnectionString => ConfigurationManager.AppSettings["dbConnectionString"];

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

        public static void Start()
        {
            lock (typeof(StandIns))
            {
                if (_servers != null)
                    return;
                AuthenticatedUser.CurrentUser.UserName = Environment.UserName;
                string db = Path.Combine(Path.GetTempPath(), "plmanager-test-" + Guid.NewGuid().ToString("N") + ".db");
                string root = Root;
                _servers = Process.Start(new ProcessStartInfo("dotnet",
                    $"\"{root}/stubs/Servers/bin/Debug/net10.0/Servers.dll\" --sql-port 14331 --http-port 18081 --db \"{db}\" " +
                    $"--schema \"{root}/db/schema.sql\" --data \"{root}/stubs/data/sample-data.sql\" --pages \"{root}/stubs/data/pages\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                string line = _servers.StandardOutput.ReadLine();
                if (line != "READY")
                    throw new InvalidOperationException("The stand-ins did not start: " + line);
                EventHandler stop = (s, e) => { try { _servers.Kill(); File.Delete(db); } catch { } };
                AppDomain.CurrentDomain.DomainUnload += stop;
                AppDomain.CurrentDomain.ProcessExit += stop;
            }
        }
    }
}
