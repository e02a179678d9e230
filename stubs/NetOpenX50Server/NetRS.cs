// Stand-in for the ERP COM server's NetRS (NetOpenX50.NetRS), its SQL record set: Ac reads a
// query's rows into memory and walks them, Calistir runs a statement, both through SqlClient on
// the company's database; NetField is one column of the current row.
using System;
using System.Data;
using System.Data.SqlClient;
using NetOpenX50;

namespace NetOpenX50Server
{
    public class NetRS : ErpData, NetOpenX50.NetRS
    {
        private readonly Sirket _company;
        private DataTable _table;
        private int _position;

        public NetRS(Sirket company)
        {
            _company = company;
        }

        /// <summary>
        /// True when the query gave records; a statement or an empty result gives false, which
        /// ElveTor reads as "not found".
        /// </summary>
        public bool Ac(string SQL)
        {
            var table = new DataTable();
            using (var connection = new SqlConnection(_company.ConnectionString))
            using (var adapter = new SqlDataAdapter(SQL, connection))
                adapter.Fill(table);
            _table = table;
            _position = 0;
            return table.Rows.Count > 0;
        }

        public bool OpenByUniDirectional(string SQL) => Ac(SQL);

        public void Calistir(string SQL)
        {
            using (var connection = new SqlConnection(_company.ConnectionString))
            using (var command = new SqlCommand(SQL, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public bool EOF => _table == null || _position >= _table.Rows.Count;

        public int FieldCount => Opened().Columns.Count;

        public void IlkK() => _position = 0;
        public void OncekiK() => _position = Math.Max(0, _position - 1);
        public void SonK() => _position = Math.Max(0, Opened().Rows.Count - 1);
        public void SonrakiK() => _position = Math.Min(Opened().Rows.Count, _position + 1);

        public void Kapat()
        {
            _table = null;
            _position = 0;
        }

        public NetOpenX50.NetField FieldByName(string Name)
        {
            DataTable table = Opened();
            if (!table.Columns.Contains(Name))
                throw new ArgumentException($"Field '{Name}' not found.");
            return new NetField(Name, CurrentValue(table.Columns[Name].Ordinal));
        }

        public NetOpenX50.NetField Fields(int Index)
        {
            DataTable table = Opened();
            if (Index < 0 || Index >= table.Columns.Count)
                throw new ArgumentOutOfRangeException(nameof(Index));
            return new NetField(table.Columns[Index].ColumnName, CurrentValue(Index));
        }

        private object CurrentValue(int ordinal)
        {
            if (EOF)
                throw new InvalidOperationException("No current record.");
            return _table.Rows[_position][ordinal];
        }

        private DataTable Opened() => _table ?? throw new InvalidOperationException("The record set is not open.");
    }

    public class NetField : MarshalByRefObject, NetOpenX50.NetField
    {
        private readonly object _value;

        public NetField(string name, object value)
        {
            FieldName = name;
            _value = value;
        }

        public string FieldName { get; }
        public string AsString => _value == null || _value is DBNull ? string.Empty : Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
        public int AsInteger => _value == null || _value is DBNull ? 0 : Convert.ToInt32(_value);
    }

    /// <summary>
    /// An error raised by the server, with its code and detail.
    /// </summary>
    public class COMError : Exception
    {
        public COMError(int code, string message, string detail) : base($"{code}: {message} {detail}")
        {
        }
    }
}
