/*
 * TestDatabase: the project's database for tests. On first use (once per test process, thread-safe) it starts PostgreSQL
 * and the SQL Server stand-in (stubs/SqlServer/start.sh) on free loopback ports, with a fresh database built from
 * AlriLinDB/sql/*.sql, and stops both by PID when the test process exits.
 *
 *   TestDatabase.ConnectionString   a System.Data.SqlClient connection string to the stand-in
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests.Fixture
{
    public static class TestDatabase
    {
        static readonly Lazy<string> connectionString = new Lazy<string>(Start, true);
        static string root, runDir;

        public static string ConnectionString { get { return connectionString.Value; } }

        static string Start()
        {
            root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "AlriLin.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            runDir = Path.Combine(Path.GetTempPath(), "alrilin-db-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            int pgPort = FreePort(), port = FreePort();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            string output = Script("start.sh", "SQL_FRESH=1 PG_PORT=" + pgPort + " SQL_PORT=" + port + (File.Exists(exe) ? " SQL_EXE='" + exe + "'" : ""));
            if (output != null) throw new InvalidOperationException("the database did not start:\n" + output);
            return "Data Source=127.0.0.1," + port + ";Initial Catalog=WSPublicDBGroup;User ID=sa;Password=sa";
        }

        static void Stop()
        {
            if (runDir == null) return;
            Script("stop.sh", "");
            try { Directory.Delete(runDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            runDir = null;
        }

        /// <summary>Runs a script of the stand-in; returns null when it succeeded, else what it printed.</summary>
        static string Script(string name, string settings)
        {
            var info = new ProcessStartInfo("/bin/bash", "-c \"SQL_RUN_DIR='" + runDir + "' " + settings.Replace("\"", "\\\"") + " exec bash '"
                                                         + Path.Combine(root, "stubs/SqlServer", name) + "' 2>&1 </dev/null\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? null : output;
            }
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
