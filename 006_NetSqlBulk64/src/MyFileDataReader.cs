/*
 * Streams a delimited text file, one line per row, into SQL Server or Oracle bulk copy through the
 * IDataReader interface. Read pulls the next line and splits it on the configured terminator into
 * Values, and the bulk copy then asks GetValue for each field, where empty fields become DBNull.
 * Before WriteToServer the caller must set SqlBulkCopy or OracleBulkCopy, whose column mappings
 * GetValue reads. For Oracle the caller must also fill TypeList with one destination type per
 * source field. CurrentIndex and CurrentColIndex track the row and field last touched, so a
 * failure can be reported by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Oracle.DataAccess.Client;



namespace NetSqlBulk64
{
    [ComVisible(false)]
    public class MyFileDataReader : IDataReader
    {
        protected StreamReader Stream { get; set; }
        protected bool Eof { get; set; }
        protected string CurrentRecord { get; set; }

        /// <summary>
        /// Column count reported to the bulk copy, taken from the options rather than the file, so
        /// lines with more or fewer fields do not change it.
        /// </summary>
        private int fFieldCount;

        /// <summary>
        /// Number of lines read so far, so it is 1 after the first Read; BulkInsertFromFile uses it
        /// as the row number in error messages.
        /// </summary>
        public int CurrentIndex { get; set; }
        /// <summary>
        /// Field index of the last GetValue call, reset to 0 on each Read and reported in error
        /// messages.
        /// </summary>
        public int CurrentColIndex { get; set; }

        /// <summary>
        /// Fields of the current line as strings; it starts as an empty array of FieldCount slots
        /// and is replaced by each Read's split result.
        /// </summary>
        protected object[] Values;

        public SqlBulkCopy SqlBulkCopy { get; set; }
        public OracleBulkCopy OracleBulkCopy { get; set; }

        /// <summary>
        /// Kept as a one-element array because String.Split takes a string array to split on a
        /// multi-character separator.
        /// </summary>
        protected string[] FieldTerminator { get; set; }

        /// <summary>
        /// Destination CLR types in source field order, filled by OracleInsert; GetValue uses it
        /// only on the Oracle path, and GetFieldType falls back to string for positions past its
        /// end.
        /// </summary>
        public List<Type> TypeList;

        private NetSqlBulkInsertOptions64 fNetSqlBulkInsertOptions;

        public MyFileDataReader(NetSqlBulkInsertOptions64 pNetSqlBulkInsertOptions)
        {
            CurrentIndex = 0;
            CurrentColIndex = 0;

            fNetSqlBulkInsertOptions = pNetSqlBulkInsertOptions;

            fFieldCount = pNetSqlBulkInsertOptions.FieldCount;

            FieldTerminator = new string[1];
            FieldTerminator[0] = pNetSqlBulkInsertOptions.FieldTerminator;

            // Opens the file here, so a bad path fails at construction; UTF-8 is assumed unless a
            // byte order mark names another encoding.
            Stream = new StreamReader(pNetSqlBulkInsertOptions.FilePath, System.Text.Encoding.UTF8, true);
            
            Values = new object[fFieldCount];

            TypeList = new List<Type>();
        }

        /// <summary>
        /// Clears the cached fields and closes the file; Dispose calls this, so leaving a using
        /// block releases the file.
        /// </summary>
        public void Close()
        {
            Array.Clear(FieldTerminator, 0, FieldTerminator.Length);
            Array.Clear(Values, 0, Values.Length);

            Stream.Close();
            Stream.Dispose();
        }

        public int Depth
        {
            get { return 0; }
        }

        public DataTable GetSchemaTable()
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// True only after Read has reached the end of the file, not after Close.
        /// </summary>
        public bool IsClosed
        {
            get { return Eof; }
        }

        public bool NextResult()
        {
            return false;
        }

        /// <summary>
        /// Example with a tab terminator: the line "a\t\tc" gives Values ["a", "", "c"], because
        /// StringSplitOptions.None keeps empty fields, and GetValue later turns the empty one into
        /// DBNull. At end of file Values keeps the last row and CurrentIndex stops growing.
        /// </summary>
        public bool Read()
        {
            CurrentColIndex = 0;
            CurrentRecord = Stream.ReadLine();
            Eof = (CurrentRecord == null);
            if (!Eof)
            {
                Values = CurrentRecord.Split(FieldTerminator, StringSplitOptions.None);
                CurrentIndex += 1;
            }

            return !Eof;
        }

        /// <summary>
        /// Splits the current line again into a new array and hands it back through the ref
        /// parameter; GetValues relies on this.
        /// </summary>
        private void Fill(ref object[] values)
        {
            values = CurrentRecord.Split(FieldTerminator, StringSplitOptions.None);
        }

        public int RecordsAffected
        {
            get { return -1; }
        }

        public int FieldCount
        {
            get { return fFieldCount; }
        }

        public object this[string name]
        {
            get { throw new NotImplementedException(); }
        }

        public IDataReader GetData(int i)
        {
            if (i == 0)
                return this;
            else
                return null;
        }

        public string GetDataTypeName(int i)
        {
            return "String";
        }

        public string GetName(int i)
        {
            return Values[i].ToString();
        }

        public string GetString(int i)
        {
            return Values[i].ToString();
        }

        /// <summary>
        /// Conversion order: an empty field is DBNull on any database; next, the two destination
        /// columns named below are cut to 12 characters; otherwise Oracle fields are parsed to
        /// their TypeList type and SQL Server fields are returned as strings.
        /// </summary>
        public object GetValue(int i)
        {
            CurrentColIndex = i;

            if ((string)Values[i] == "") return DBNull.Value;
            else if (fNetSqlBulkInsertOptions.DatabaseType == 2)
            {
                // The mapping at position i is the one added for source field i, since both insert
                // methods add mappings by ordinal in list order; fields past the mapping list skip
                // the length cut. The same check is repeated further down against SqlBulkCopy for
                // any DatabaseType other than 2.
                if (OracleBulkCopy.ColumnMappings.Count > i && (OracleBulkCopy.ColumnMappings[i].DestinationColumn == "KAYITYAPANKUL" || OracleBulkCopy.ColumnMappings[i].DestinationColumn == "DUZELTMEYAPANKUL"))
                    return TruncateLongString(Values[i].ToString(), 12);
                else
                {

                    // Parse calls use the current culture and throw on malformed text, which
                    // BulkInsertFromFile reports with the row and column index; byte arrays get
                    // the text's bytes in the system default code page, and unlisted types pass
                    // the string through.
                    if (TypeList[i] == typeof(Char) || TypeList[i] == typeof(char)) return (string)Values[i];
                    else if (TypeList[i] == typeof(String) || TypeList[i] == typeof(string)) return (string)Values[i];
                    else if (TypeList[i] == typeof(DateTime)) return DateTime.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Int64)) return Int64.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Int32)) return Int32.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Int16)) return Int16.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(SByte) || TypeList[i] == typeof(sbyte)) return SByte.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Byte) || TypeList[i] == typeof(byte)) return Byte.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Decimal) || TypeList[i] == typeof(decimal)) return Decimal.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Single)) return Double.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(Double) || TypeList[i] == typeof(double)) return Double.Parse((string)Values[i]);
                    else if (TypeList[i] == typeof(byte[]) || TypeList[i] == typeof(Byte[])) return System.Text.Encoding.Default.GetBytes((string)Values[i]);
                    else return Values[i];

                }
            }
            else
            {   if (SqlBulkCopy.ColumnMappings.Count > i  && (SqlBulkCopy.ColumnMappings[i].DestinationColumn == "KAYITYAPANKUL" || SqlBulkCopy.ColumnMappings[i].DestinationColumn == "DUZELTMEYAPANKUL"))
                    return TruncateLongString(Values[i].ToString(), 12);
                else
                    return Values[i];
            }

        }

        /// <summary>
        /// Null or empty input is returned unchanged; otherwise the first maxLength characters are
        /// kept, so a 15-character value becomes 12 characters and a 5-character one stays 5.
        /// </summary>
        static string TruncateLongString(string str, int maxLength)
        {
            if (String.IsNullOrEmpty(str))
                return str;
            return str.Substring(0, Math.Min(str.Length, maxLength));
        }

        /// <summary>
        /// Copies at most FieldCount fields into the caller's array: with FieldCount 3, a 4-field
        /// line and a 5-slot array, three values are copied. The values stay strings with no DBNull
        /// conversion, and the result is FieldCount whatever was copied.
        /// </summary>
        public int GetValues(object[] values)
        {
            object[] row = values;
            Fill(ref row);

            Array.Copy(row, values, Math.Min(FieldCount, Math.Min(row.Length, values.Length)));

            return FieldCount;
        }

        /// <summary>
        /// Unlike GetValue, an empty field maps to null here, which IsDBNull tests for; the typed
        /// getters below cast this result directly.
        /// </summary>
        public object this[int i]
        {
            get {
                if ((string)Values[i] == "") return null;
                else return Values[i]; }
        }

        public DateTime GetDateTime(int i)
        {
            return (DateTime)this[i];
        }

        public decimal GetDecimal(int i)
        {
            return (decimal)this[i];
        }

        public double GetDouble(int i)
        {
            return (double)this[i];
        }

        public Type GetFieldType(int i)
        {
            if (TypeList.Count > i)
                return TypeList[i];
            else
                return typeof(string);
        }

        public float GetFloat(int i)
        {
            return (float)this[i];
        }

        public Guid GetGuid(int i)
        {
            return (Guid)this[i];
        }

        public Int16 GetInt16(int i)
        {
            return (Int16)this[i];
        }

        public Int32 GetInt32(int i)
        {
            return (Int32)this[i];
        }

        public Int64 GetInt64(int i)
        {
            return (Int64)this[i];
        }

        public bool IsDBNull(int i)
        {
            return this[i] == null;
        }

        public int GetOrdinal(string name)
        {
            throw new NotImplementedException();
        }

        public bool GetBoolean(int i)
        {
            throw new NotImplementedException();
        }

        public byte GetByte(int i)
        {
            throw new NotImplementedException();
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer,
                             int bufferoffset, int length)
        {
            throw new NotImplementedException();
        }

        public char GetChar(int i)
        {
            throw new NotImplementedException();
        }

        public long GetChars(int i, long fieldoffset, char[] buffer,
                             int bufferoffset, int length)
        {
            throw new NotImplementedException();
        }


        #region IDisposable Members
        public void Dispose() { Close(); }
        #endregion
    }
}
