// Stand-in for SQL Server: a TDS 7.4 endpoint on 127.0.0.1 for the project's SqlClient code that runs
// each statement on PostgreSQL after a light T-SQL rewrite. Started by start.sh:
//   dotnet SqlServerStandIn.dll --port 14333 --pg "Host=127.0.0.1;Port=54329;Username=postgres;Database=erp"
// SQLSTANDIN_TRACE=1 writes each batch and its PostgreSQL form to standard output.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    static class Program
    {
        public static readonly ConcurrentDictionary<string, string> Spellings = new ConcurrentDictionary<string, string>();
        static readonly bool Tracing = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

        /// <summary>A result column's name as SQL Server spells it: as the stand-in saw it created, else
        /// in upper case as the ERP's tables spell theirs.</summary>
        public static string Spelling(string lower) => Spellings.TryGetValue(lower, out var s) ? s : lower.ToUpperInvariant();

        public static void Trace(string line)
        {
            if (Tracing) Console.WriteLine(line);
        }

        static int Main(string[] args)
        {
            int port = 14333;
            string pg = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--pg") pg = args[i + 1];
            }
            if (pg == null)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn --port N --pg \"<Npgsql connection string>\"");
                return 2;
            }
            AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            pg = new NpgsqlConnectionStringBuilder(pg) { Pooling = false, IncludeErrorDetail = true }.ConnectionString;

            using (var conn = new NpgsqlConnection(pg))
            {
                conn.Open();
                using var cmd = new NpgsqlCommand("SELECT name, spelling FROM tsql.spelling", conn);
                using var rd = cmd.ExecuteReader();
                while (rd.Read()) Spellings[rd.GetString(0)] = rd.GetString(1);
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Session(client, pg).Run) { IsBackground = true }.Start();
            }
        }
    }
}
