// Stand-in for the Oracle client's OracleCommand and OracleDataReader (Oracle.DataAccess.Client),
// which can't be had here. The command runs its text on the connection's PostgreSQL session after
// turning the Oracle forms 006 sends into PostgreSQL ones.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : IDisposable
    {
        public OracleConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;

        public object ExecuteScalar()
        {
            using (var cmd = PgCommand())
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// The result is read at once, so the connection is free for the next command while the
        /// reader stays open (as Oracle allows and 006 relies on).
        /// </summary>
        public OracleDataReader ExecuteReader()
        {
            using (var cmd = PgCommand())
            using (var rd = cmd.ExecuteReader())
                return new OracleDataReader(rd);
        }

        NpgsqlCommand PgCommand()
        {
            if (CommandType != CommandType.Text) throw new NotSupportedException("The Oracle stand-in runs only text commands.");
            if (Connection?.Pg == null) throw new InvalidOperationException("Connection must be open for this operation");
            return new NpgsqlCommand(ToPostgres(CommandText), Connection.Pg);
        }

        /// <summary>Each run disposes its own PostgreSQL command, so nothing is left to release.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// ALTER TABLE t DISABLE|ENABLE ALL TRIGGERS (the table's own triggers in Oracle) becomes
        /// DISABLE|ENABLE TRIGGER USER. Unquoted names fold to upper case in Oracle and to lower case
        /// in PostgreSQL, so they meet; the rest is already PostgreSQL.
        /// </summary>
        internal static string ToPostgres(string sql) =>
            Regex.Replace(sql, @"\b(DISABLE|ENABLE)\s+ALL\s+TRIGGERS\b", "$1 TRIGGER USER", RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// The columns of a result: names as Oracle reports them (unquoted names in upper case) and
    /// their CLR types. The rows are not kept, since no caller reads them.
    /// </summary>
    public sealed class OracleDataReader : IDisposable
    {
        readonly List<string> names = new List<string>();
        readonly List<Type> types = new List<Type>();

        internal OracleDataReader(NpgsqlDataReader rd)
        {
            for (int i = 0; i < rd.FieldCount; i++)
            {
                names.Add(OracleName(rd.GetName(i)));
                types.Add(rd.GetFieldType(i));
            }
        }

        public int FieldCount => names.Count;
        public string GetName(int i) => names[i];
        public Type GetFieldType(int i) => types[i];

        /// <summary>The result was read when the reader was made, so no cursor is left to close.</summary>
        public void Dispose()
        {
        }

        internal static string OracleName(string pgName) =>
            pgName == pgName.ToLowerInvariant() ? pgName.ToUpperInvariant() : pgName;
    }
}
