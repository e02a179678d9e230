/*
 * Exposes to COM a bulk load of a delimited text file into a SQL Server or Oracle table, driven by
 * a NetSqlBulkInsertOptions64. BulkInsertFromFile opens a MyFileDataReader on the file, builds a
 * connection string with GetConnectionString and passes the reader to SQLInsert or OracleInsert.
 * Those methods configure the bulk copy object, hand it to the reader and call WriteToServer. On
 * SQL Server the load is wrapped in session and query-info records, written before the copy and
 * deleted after it on the same connection; on Oracle the table's triggers are disabled for the
 * load. Errors come back with the reader's current row and column index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using Oracle.DataAccess.Client;
using NetSqlBulk64;

namespace NetSqlBulk64
{
    [Guid("DD34F3A2-23AD-46C1-805D-0D4488131395")]
    [ComVisible(true)]
    public class NetSqlBulkInsert64
    {
        /// <summary>
        /// Returns the input appended to a fixed message, so a COM client can check that the
        /// component loads and can be called.
        /// </summary>
        public string TestConn(string pStr)
        {
            return "Test başarılı. Input:" + pStr;
        }

        /// <summary>
        /// Opens and closes an Oracle connection built from the options; any exception, including
        /// an unsupported DatabaseType from GetConnectionString, gives false.
        /// </summary>
        public bool HasOracleDataAccess(NetSqlBulkInsertOptions64 Options)
        {
            try
            {
                OracleBulkCopy instance = new OracleBulkCopy(GetConnectionString(Options));
                instance.Connection.Open();
                instance.Connection.Close();

                return true;    // success!

            }
            catch
            {
                return false;    // something went wrong
            }
        }

        /// <summary>
        /// Maps DatabaseType to a connection string: 0 gives SQL Server with a SQL login and the
        /// given catalog, 2 gives Oracle with HostName as the data source and DatabaseName unused,
        /// and any other value throws.
        /// </summary>
        private string GetConnectionString(NetSqlBulkInsertOptions64 Options)
        {
            string strConnString = "";

            switch (Options.DatabaseType)
            {
                case 0: //Sql
                    System.Data.SqlClient.SqlConnectionStringBuilder builderSql = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    builderSql.ApplicationName = "NetSqlBulkInsert";
                    builderSql.DataSource =  Options.HostName;
                    builderSql.UserID = Options.DBUserName;
                    builderSql.Password = Options.DBUserPassword;
                    builderSql.InitialCatalog = Options.DatabaseName;
                    
                    strConnString = builderSql.ConnectionString;
                    break;
                case 2: //Oracle
                    Oracle.DataAccess.Client.OracleConnectionStringBuilder builderOra = new Oracle.DataAccess.Client.OracleConnectionStringBuilder();
                    builderOra.DataSource = Options.HostName;
                    builderOra.UserID = Options.DBUserName;
                    builderOra.Password = Options.DBUserPassword;

                    strConnString = builderOra.ConnectionString;
                    break;
                default:
                    throw new Exception("Yanlış veritabanı tipi");

            }            
            return strConnString;
        }

        /// <summary>
        /// The reader is created first, so an unreadable file fails before any connection opens.
        /// For SQL Server the order is: open, log query info, copy the session row, bulk copy,
        /// delete the session row even on failure, then delete this connection's query-info rows.
        /// Any DatabaseType other than 0 goes to OracleInsert, and GetConnectionString rejects
        /// every value but 2.
        /// </summary>
        public void BulkInsertFromFile(NetSqlBulkInsertOptions64 Options)
        {
            try
            {
                using (MyFileDataReader reader = new MyFileDataReader(Options))
                {
                    try
                    {
                        if (Options.DatabaseType == 0) // SQL
                        {
                            using (SqlConnection Con = new SqlConnection(GetConnectionString(Options)))
                            {
                                Con.Open();
                                // Triggers always fire on SQL Server; KeepIdentity adds keeping
                                // the file's identity values instead of letting the server
                                // generate them.
                                SqlBulkCopyOptions copyOptions = System.Data.SqlClient.SqlBulkCopyOptions.FireTriggers;

                                if (Options.KeepIdentity) copyOptions = SqlBulkCopyOptions.KeepIdentity | SqlBulkCopyOptions.FireTriggers;

                                // This changes the caller's QueryInfo, so a later call with the
                                // same options sends "B" from the start.
                                if (Options.QueryInfo.Log == "E")
                                {
                                    Options.QueryInfo.Log = "B";
                                }

                                // All statements share Con, so the @@SPID in the final DELETE
                                // refers to this same server session.
                                using (SqlCommand LogCmd = new SqlCommand("NSP_SETQUERYINFO", Con))
                                {
                                    String strQueryInfoXml = XmlSerializerUtil.GenerateXmlString(Options.QueryInfo);

                                    LogCmd.CommandType = CommandType.StoredProcedure;
                                    // The XML from GenerateXmlString is sent as VarChar, and
                                    // @CUMLE is passed empty.
                                    LogCmd.Parameters.Add("@INFO", System.Data.SqlDbType.VarChar).Value = strQueryInfoXml;
                                    LogCmd.Parameters.Add("@CUMLE", System.Data.SqlDbType.NText).Value = "";
                                    LogCmd.ExecuteNonQuery();
                                }

                                // LIKE pattern made of the machine name, an underscore, the
                                // process id and four spaces, followed by _ for any one character
                                // and % for any rest; for machine PC1 and process 42 it is "PC1_42
                                // _%". The underscore after the machine name also works as a
                                // one-character wildcard.
                                string strLogProcessId = string.Format("{0}_{1}    _%", Environment.MachineName, System.Diagnostics.Process.GetCurrentProcess().Id);
                                string strDelLogSession = "DELETE  FROM DORLEVEL..NETSESSION where V$PROCESSID=DBO.NETPROCESSID()";

                                // Copies the first session row whose id matches that pattern under
                                // a new id from DBO.NETPROCESSID(); the delete in the finally
                                // block removes that id again.
                                string strLogSession = @"INSERT INTO DORLEVEL..NETSESSION(V$PROCESSID, V$ISLETME_KODU, V$SUBE_KODU, V$NETUSERID, V$NETUSERNAME, V$MERKEZMI, V$LOGTUTULACAK, V$ILERIGUVENLIKSISTEMI, V$NETUSERGRPID, V$WORKPLACEVARMI, V$CARIKULTIPI, V$MUHKULTIPI, V$ESNEKYAPVARMI, V$NETKEY)" +
                                                              @" SELECT TOP 1 DBO.NETPROCESSID(),V$ISLETME_KODU,V$SUBE_KODU,V$NETUSERID,V$NETUSERNAME,V$MERKEZMI,V$LOGTUTULACAK,V$ILERIGUVENLIKSISTEMI,V$NETUSERGRPID,V$WORKPLACEVARMI,V$CARIKULTIPI,V$MUHKULTIPI,V$ESNEKYAPVARMI,V$NETKEY FROM DORLEVEL..NETSESSION " + 
                                                              @" WHERE V$PROCESSID like @PROCESSID";

                                using (SqlCommand LogCmd = new SqlCommand(strLogSession, Con))
                                {
                                    LogCmd.CommandType = CommandType.Text;
                                    LogCmd.Parameters.Add("@PROCESSID", System.Data.SqlDbType.VarChar).Value = strLogProcessId;
                                    LogCmd.ExecuteNonQuery();
                                }

                                // The finally block removes the copied session row whether or not
                                // the bulk copy succeeds, while the query-info delete after it
                                // runs only on success.
                                try
                                {
                                    SQLInsert(Options, reader, Con, copyOptions);
                                }
                                finally
                                {
                                    using (SqlCommand LogCmd = new SqlCommand(strDelLogSession, Con))
                                    {
                                        LogCmd.CommandType = CommandType.Text;
                                        LogCmd.ExecuteNonQuery();
                                    }
                                }

                                using (SqlCommand LogCmd = new SqlCommand("DELETE FROM NETQUERYINFO where SPID=@@SPID", Con))
                                {
                                    LogCmd.CommandType = CommandType.Text;
                                    LogCmd.ExecuteNonQuery();
                                }
                            }
                        }
                        else
                        {
                            OracleInsert(Options, reader, GetConnectionString(Options));
                        }
                    }
                    catch (Exception e)
                    {
                        // Messages carrying the MSSQLVALIDATION marker are rethrown with the
                        // marker removed and no position details; all others are wrapped with the
                        // reader's position, so a parse failure in the third field of row 5
                        // reports row 5 and column 2.
                        if (e.Message.Contains("MSSQLVALIDATION"))
                        {
                            string NewError = e.Message.Replace("MSSQLVALIDATION", "");
                            throw new Exception(NewError, e);

                        }

                        if (reader != null)
                        {
                            throw new Exception(
                                    e.Message + Environment.NewLine
                                    + "Current Row Index: " + reader.CurrentIndex.ToString()
                                    + " - Current Column Index: " + reader.CurrentColIndex.ToString(),
                                    e
                                );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Configures a SqlBulkCopy on the open connection with no external transaction and streams
        /// the reader into DestinationTableName; BulkCopyTimeout is in seconds.
        /// </summary>
        private static void SQLInsert(NetSqlBulkInsertOptions64 Options, MyFileDataReader reader, SqlConnection Con, SqlBulkCopyOptions copyOptions)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(Con, copyOptions, null))
            {
                try
                {
                    bulkCopy.DestinationTableName = Options.DestinationTableName;
                    bulkCopy.BatchSize = Options.BatchSize;
                    bulkCopy.BulkCopyTimeout = Options.BulkCopyTimeout;

                    // A semicolon list names destination columns by source position: "A;B;C" maps
                    // field 0 to A, field 1 to B and field 2 to C. With an empty list no mappings
                    // are added and columns match by position.
                    if (Options.DestinationColumnMappings != null && Options.DestinationColumnMappings != "")
                    {
                        List<string> colList = Options.DestinationColumnMappings.Split(';').ToList();

                        for (int i = 0; i < colList.Count; i++)
                        {
                            bulkCopy.ColumnMappings.Add(i, colList.ElementAt(i));
                        }
                    }


                    // Must be set before WriteToServer, because GetValue reads these mappings for
                    // each field.
                    reader.SqlBulkCopy = bulkCopy;

                    bulkCopy.WriteToServer(reader);

                    bulkCopy.Close();
                }
                catch (Exception e)
                {
                    // Turns the server's column-length error into one that names the column and
                    // its length. The first number in the message is taken as the 1-based column
                    // id, so "colid 3" gives index 2, which selects an entry from SqlBulkCopy's
                    // private sorted mapping list read by reflection. The new exception carries no
                    // inner exception.
                    if (e.Message.Contains("Received an invalid column length from the bcp client for colid")) //Assume "length is too long" exception here...
                    {
                        var pattern = "\\d+";
                        var match = Regex.Match(e.Message, pattern);
                        var index = Convert.ToInt32(match.Value) - 1;

                        var fi = typeof(SqlBulkCopy).GetField("_sortedColumnMappings", BindingFlags.NonPublic | BindingFlags.Instance);
                        var sortedColumns = fi.GetValue(bulkCopy);
                        var items = (Object[])sortedColumns.GetType().GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sortedColumns);

                        var itemdata = items[index].GetType().GetField("_metadata", BindingFlags.NonPublic | BindingFlags.Instance);
                        var metadata = itemdata.GetValue(items[index]);

                        var column = metadata.GetType().GetField("column", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(metadata);
                        var length = metadata.GetType().GetField("length", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(metadata);

                        throw new Exception(string.Format("Column: {0} contains data with a length greater than: {1}", column, length));

                    }
                    // Any other error is rethrown with its original stack trace.
                    throw;
                }
            }
        }

        /// <summary>
        /// Disables all triggers on the destination table for the load and enables them again after
        /// WriteToServer ends, even when it throws. The column types read here let GetValue convert the text fields.
        /// </summary>
        private static void OracleInsert(NetSqlBulkInsertOptions64 Options, MyFileDataReader reader, string OraConStr)
        {
            // Destination column name to CLR type, used to rebuild TypeList in mapping order.
            Dictionary<string, Type> DestColumnTypes = new Dictionary<string, Type>();

            try
            {
                using (OracleBulkCopy bulkCopy = new OracleBulkCopy(OraConStr))
                {
                    // The table name is concatenated into both statements exactly as given.
                    string strDisableAllTrgSql="ALTER TABLE " + Options.DestinationTableName + " DISABLE ALL TRIGGERS" ;
                    string strEnableAllTrgSql = "ALTER TABLE " + Options.DestinationTableName + " ENABLE  ALL TRIGGERS";

                    bulkCopy.DestinationTableName = Options.DestinationTableName;
                    bulkCopy.BatchSize = Options.BatchSize;
                    bulkCopy.BulkCopyTimeout = Options.BulkCopyTimeout;

                    // Opened here so the trigger, schema and copy commands all run on this one
                    // connection.
                    bulkCopy.Connection.Open();

                    OracleCommand TriggerCommand = new OracleCommand();

                    TriggerCommand.Connection = bulkCopy.Connection;
                    TriggerCommand.CommandText = strDisableAllTrgSql;
                    TriggerCommand.CommandType = CommandType.Text;
                    TriggerCommand.ExecuteScalar();

                    OracleCommand command = new OracleCommand();
                    command.Connection = bulkCopy.Connection;
                    // WHERE 1=2 returns no rows, only column metadata; each column's CLR type goes
                    // into TypeList in table order, so without mappings field i converts to the
                    // type of table column i.
                    command.CommandText = "SELECT * FROM " + Options.DestinationTableName + " WHERE 1=2";
                    command.CommandType = CommandType.Text;

                    OracleDataReader SchemaReader = command.ExecuteReader();

                    for (int col = 0; col < SchemaReader.FieldCount; col++)
                    {
                        Type Clr = SchemaReader.GetFieldType(col);
                        string strColName = SchemaReader.GetName(col);
                        DestColumnTypes.Add(strColName, Clr);
                        reader.TypeList.Add(Clr);
                    }
                    SchemaReader.Dispose();
                    command.Dispose();

                    if (Options.DestinationColumnMappings != null && Options.DestinationColumnMappings != "")
                    {
                        // With mappings, TypeList is rebuilt to follow the mapping list, so field
                        // i converts to the type of the column it is mapped to; names are looked
                        // up exactly as written, and a name not found adds no type.
                        reader.TypeList.Clear();
                        List<string> colList = Options.DestinationColumnMappings.Split(';').ToList();

                        for (int i = 0; i < colList.Count; i++)
                        {
                            bulkCopy.ColumnMappings.Add(i, colList.ElementAt(i));
                            Type type = null;
                            if (DestColumnTypes.TryGetValue(colList.ElementAt(i), out type)) reader.TypeList.Add(type);
                        }

                    }

                    // Set before WriteToServer so GetValue can read the mappings.
                    reader.OracleBulkCopy = bulkCopy;

                    try
                    {
                        bulkCopy.WriteToServer(reader);
                    }
                    finally
                    {
                        // Triggers are re-enabled on the same connection even when the copy
                        // throws.
                        TriggerCommand.CommandText = strEnableAllTrgSql;
                        TriggerCommand.ExecuteScalar();
                        TriggerCommand.Dispose();
                    }

                    bulkCopy.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
