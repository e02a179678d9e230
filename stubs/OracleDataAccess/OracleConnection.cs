// Stand-in for the Oracle client's OracleConnection and OracleConnectionStringBuilder
// (Oracle.DataAccess.Client), which can't be had here. The connection opens PostgreSQL instead:
// the data source "[host[:port]/]service" names the PostgreSQL server and database (host 127.0.0.1
// and port SQLSTANDIN_PGPORT, 54329, when left out), and the user is the Oracle schema, a
// PostgreSQL schema of the same name (lower case) that becomes the search path. The password is
// not checked: the cluster of stubs/SqlServer trusts its local logins.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public string UserID { get => Get("User Id"); set => this["User Id"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }

        string Get(string key) => TryGetValue(key, out object value) ? (string)value : "";
    }

    public sealed class OracleConnection : IDisposable
    {
        internal NpgsqlConnection Pg { get; private set; }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public ConnectionState State => Pg == null ? ConnectionState.Closed : Pg.State;

        public void Open()
        {
            var ora = new OracleConnectionStringBuilder { ConnectionString = ConnectionString };
            string source = ora.DataSource, host = "127.0.0.1";
            string port = Environment.GetEnvironmentVariable("SQLSTANDIN_PGPORT") ?? "54329";
            int slash = source.LastIndexOf('/');
            if (slash >= 0)
            {
                string[] hostPort = source.Substring(0, slash).Split(':');
                host = hostPort[0];
                if (hostPort.Length > 1) port = hostPort[1];
                source = source.Substring(slash + 1);
            }
            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = host, Port = int.Parse(port), Database = source, Username = "postgres",
                ApplicationName = "Oracle.DataAccess stand-in",
            };
            string schema = ora.UserID.ToLowerInvariant();
            var conn = new NpgsqlConnection(pg.ConnectionString);
            conn.Open();
            using (var cmd = new NpgsqlCommand("SELECT set_config('search_path', nspname, false) FROM pg_namespace WHERE nspname = @schema", conn))
            {
                cmd.Parameters.AddWithValue("schema", schema);
                if (cmd.ExecuteScalar() == null)
                {
                    conn.Dispose();
                    throw new Exception("ORA-01017: invalid username/password; logon denied (no schema " + schema + " in database " + source + ")");
                }
            }
            Pg = conn;
        }

        public void Close()
        {
            Pg?.Dispose();
            Pg = null;
        }

        public void Dispose() => Close();
    }
}
