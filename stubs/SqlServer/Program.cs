// Stand-in for SQL Server: listens on 127.0.0.1 for the TDS protocol and runs what the clients send on a PostgreSQL database.
// Settings (App.config, or the command line): Port (--port, 1433 unless set) and PostgreSQL (--pg, an Npgsql connection string).
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "1433");
            string pgConnection = ConfigurationManager.AppSettings["PostgreSQL"];
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--pg") pgConnection = args[i + 1];
            }
            pgConnection += ";Search Path=dbo,tsql,pg_catalog,public;Enlist=false";
            InstallBuiltIns(pgConnection);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new Session(client, pgConnection);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>The T-SQL built-ins the project's SQL uses, as PostgreSQL functions and views (schema tsql).</summary>
        static void InstallBuiltIns(string pgConnection)
        {
            string sql;
            using (var s = typeof(Program).Assembly.GetManifestResourceStream("tsql.sql"))
            using (var r = new StreamReader(s)) sql = r.ReadToEnd();
            using (var c = new NpgsqlConnection(pgConnection))
            {
                c.Open();
                using (var lk = new NpgsqlCommand("SELECT pg_advisory_lock(1433)", c)) lk.ExecuteNonQuery();
                using (var cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }
    }
}
