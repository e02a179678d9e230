// Stand-in for SQL Server: parameter and variable values as PostgreSQL literals. Values go into the
// statement text because PostgreSQL then infers a string literal's type from where it is used
// ('2024-01-31' against a timestamp column, '5' against an int), as SQL Server converts parameter
// types implicitly; a typed bind parameter would fail those comparisons.
using System;
using System.Globalization;

namespace SqlServerStandIn
{
    static class Literals
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static string String(string s) => "'" + s.Replace("\0", "").Replace("'", "''") + "'";

        static string Number(string s) => s.StartsWith("-") ? "(" + s + ")" : s;

        public static string Of(object v)
        {
            switch (v)
            {
                case null: case DBNull: return "NULL";
                case string s: return String(s);
                case char c: return String(c.ToString());
                case bool b: return b ? "true" : "false";
                case byte or sbyte or short or ushort or int or uint or long or ulong or decimal:
                    return Number(Convert.ToString(v, Inv));
                case double or float:
                    return "CAST('" + Convert.ToDouble(v).ToString("R", Inv) + "' AS double precision)";
                case DateTime d: return "TIMESTAMP '" + d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv).TrimEnd('.') + "'";
                case DateTimeOffset o: return "TIMESTAMPTZ '" + o.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", Inv) + "'";
                case TimeSpan t: return "TIME '" + t.ToString("c", Inv) + "'";
                case Guid g: return "UUID '" + g.ToString() + "'";
                case byte[] bytes: return "'\\x" + Convert.ToHexString(bytes) + "'::bytea";
                default: return String(Convert.ToString(v, Inv));
            }
        }

        /// <summary>A value as CONVERT(nvarchar, value) writes it, for EXEC('...' + @value).</summary>
        public static string TsqlText(object v)
        {
            switch (v)
            {
                case null: case DBNull: return null;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case byte[] bytes: return "0x" + Convert.ToHexString(bytes);
                default: return Convert.ToString(v, Inv);
            }
        }
    }
}
