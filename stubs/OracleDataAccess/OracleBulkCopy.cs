// Stand-in for the Oracle client's OracleBulkCopy and its column mappings
// (Oracle.DataAccess.Client), which can't be had here. The rows go into the PostgreSQL table with
// COPY, one COPY per batch.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleBulkCopyColumnMapping
    {
        public OracleBulkCopyColumnMapping(int sourceOrdinal, string destinationColumn)
        {
            SourceOrdinal = sourceOrdinal;
            DestinationColumn = destinationColumn;
        }

        public int SourceOrdinal { get; }
        public string DestinationColumn { get; }
    }

    public sealed class OracleBulkCopyColumnMappingCollection
    {
        readonly List<OracleBulkCopyColumnMapping> items = new List<OracleBulkCopyColumnMapping>();

        /// <summary>
        /// Only this ordinal-to-name overload is offered here, while the Oracle client's collection
        /// also adds mappings by source column name, by destination ordinal or as a ready mapping
        /// object.
        /// </summary>
        public OracleBulkCopyColumnMapping Add(int sourceOrdinal, string destinationColumn)
        {
            var mapping = new OracleBulkCopyColumnMapping(sourceOrdinal, destinationColumn);
            items.Add(mapping);
            return mapping;
        }

        public int Count => items.Count;
        public OracleBulkCopyColumnMapping this[int index] => items[index];
        internal IEnumerable<OracleBulkCopyColumnMapping> All => items;
    }

    public sealed class OracleBulkCopy : IDisposable
    {
        public OracleBulkCopy(string connectionString)
        {
            Connection = new OracleConnection(connectionString);
        }

        public OracleConnection Connection { get; }
        public string DestinationTableName { get; set; }
        /// <summary>Rows per COPY; 0 sends all rows in one.</summary>
        public int BatchSize { get; set; }
        /// <summary>Seconds each batch may take (PostgreSQL's statement_timeout); 0 is no limit.</summary>
        public int BulkCopyTimeout { get; set; } = 30;
        public OracleBulkCopyColumnMappingCollection ColumnMappings { get; } = new OracleBulkCopyColumnMappingCollection();

        /// <summary>
        /// Without mappings, source field i goes to the table's column i; with them, each mapping's
        /// source field goes to the column of that name. Columns left out get their defaults.
        /// </summary>
        public void WriteToServer(IDataReader reader)
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
            var pg = Connection.Pg;

            var columns = new List<string>();
            using (var cmd = new NpgsqlCommand("SELECT * FROM " + DestinationTableName + " WHERE 1=2", pg))
            using (var rd = cmd.ExecuteReader())
                for (int i = 0; i < rd.FieldCount; i++) columns.Add(rd.GetName(i));

            var targets = new List<(int Source, string Column)>();
            if (ColumnMappings.Count == 0)
            {
                if (reader.FieldCount > columns.Count)
                    throw new Exception("ORA-00913: too many values (" + reader.FieldCount + " fields for " + columns.Count + " columns of " + DestinationTableName + ")");
                for (int i = 0; i < reader.FieldCount; i++) targets.Add((i, columns[i]));
            }
            foreach (var m in ColumnMappings.All)
            {
                string column = columns.FirstOrDefault(c => string.Equals(c, m.DestinationColumn, StringComparison.OrdinalIgnoreCase))
                    ?? throw new Exception("ORA-00904: \"" + m.DestinationColumn + "\": invalid identifier");
                targets.Add((m.SourceOrdinal, column));
            }

            using (var cmd = new NpgsqlCommand("SELECT set_config('statement_timeout', @ms, false)", pg))
            {
                cmd.Parameters.AddWithValue("ms", (BulkCopyTimeout * 1000L).ToString(CultureInfo.InvariantCulture));
                cmd.ExecuteNonQuery();
            }

            string copy = "COPY " + DestinationTableName + " (" + string.Join(", ", targets.Select(t => "\"" + t.Column + "\"")) + ") FROM STDIN";
            var batch = new StringBuilder();
            int rows = 0;
            while (reader.Read())
            {
                for (int k = 0; k < targets.Count; k++)
                {
                    if (k > 0) batch.Append('\t');
                    batch.Append(CopyText(reader.GetValue(targets[k].Source)));
                }
                batch.Append('\n');
                if (BatchSize > 0 && ++rows % BatchSize == 0) Send(copy, batch);
            }
            if (batch.Length > 0) Send(copy, batch);
        }

        void Send(string copy, StringBuilder batch)
        {
            using (var writer = Connection.Pg.BeginTextImport(copy))
                writer.Write(batch.ToString());
            batch.Clear();
        }

        /// <summary>A value in COPY's text form: \N for null, invariant numbers and ISO dates, escaped.</summary>
        static string CopyText(object value)
        {
            string text;
            if (value == null || value is DBNull) return @"\N";
            else if (value is DateTime d) text = d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            else if (value is byte[] b) text = @"\x" + string.Concat(b.Select(x => x.ToString("x2")));
            else if (value is IFormattable f) text = f.ToString(null, CultureInfo.InvariantCulture);
            else text = value.ToString();
            return text.Replace(@"\", @"\\").Replace("\t", @"\t").Replace("\n", @"\n").Replace("\r", @"\r");
        }

        public void Close() => Connection.Close();

        public void Dispose() => Close();
    }
}
