// Example caller of 006 NetSqlBulk64, called the way a COM client calls it: it fills a
// NetSqlBulkInsertOptions64 and loads stok.txt (or the file given) into TBLDOSYAAKTAR on SQL Server
// (DatabaseType 0) and on Oracle (DatabaseType 2), then prints the row counts. Needs the SQL Server
// stand-in (stubs/SqlServer/start.sh); the Oracle client stand-in reaches the same PostgreSQL.
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using NetSqlBulk64;
using Oracle.DataAccess.Client;

static class Program
{
    static int Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stok.txt");
        string sqlHost = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14333");
        string sqlConn = "Data Source=" + sqlHost + ";Initial Catalog=ERPDB;User ID=sa;Password=any";
        var bulk = new NetSqlBulkInsert64();
        Console.WriteLine(bulk.TestConn("example"));

        var sql = Options(0, sqlHost, file);
        sql.DatabaseName = "ERPDB";
        sql.DBUserName = "sa";
        sql.QueryInfo.LName = "EXAMPLE";
        var ora = Options(2, "erp", file);
        ora.DBUserName = "ERPORA";
        Console.WriteLine("Oracle reachable: " + bulk.HasOracleDataAccess(ora));

        // The ERP's login writes this process's session row; 006 copies it for its connection.
        string session = string.Format("{0}_{1}    _1", Environment.MachineName, Process.GetCurrentProcess().Id);
        Sql(sqlConn, "INSERT INTO DORLEVEL..NETSESSION (V$PROCESSID, V$NETUSERNAME) VALUES (@id, @user)", session);
        try
        {
            bulk.BulkInsertFromFile(sql);
            bulk.BulkInsertFromFile(ora);
        }
        catch (Exception e)
        {
            Console.WriteLine("Load failed: " + e.Message);
            return 1;
        }
        finally
        {
            Sql(sqlConn, "DELETE FROM DORLEVEL..NETSESSION WHERE V$PROCESSID = @id", session);
        }

        Console.WriteLine("SQL Server TBLDOSYAAKTAR rows: " + Sql(sqlConn, "SELECT COUNT(*) FROM TBLDOSYAAKTAR", null));
        using (var conn = new OracleConnection("Data Source=erp;User Id=ERPORA;Password=any"))
        {
            conn.Open();
            var count = new OracleCommand { Connection = conn, CommandText = "SELECT COUNT(*) FROM TBLDOSYAAKTAR" };
            Console.WriteLine("Oracle TBLDOSYAAKTAR rows: " + count.ExecuteScalar());
        }
        return 0;
    }

    static NetSqlBulkInsertOptions64 Options(int databaseType, string host, string file)
    {
        return new NetSqlBulkInsertOptions64
        {
            DatabaseType = databaseType,
            HostName = host,
            DBUserPassword = "any",
            DestinationTableName = "TBLDOSYAAKTAR",
            FilePath = file,
            FieldTerminator = "|",
            FieldCount = 5,
            DestinationColumnMappings = "STOK_KODU;ACIKLAMA;MIKTAR;TARIH;KAYITYAPANKUL",
        };
    }

    static object Sql(string connectionString, string text, string session)
    {
        using (var conn = new SqlConnection(connectionString))
        using (var cmd = new SqlCommand(text, conn))
        {
            if (session != null)
            {
                cmd.Parameters.AddWithValue("@id", session);
                cmd.Parameters.AddWithValue("@user", "EXAMPLE");
            }
            conn.Open();
            return cmd.ExecuteScalar();
        }
    }
}
