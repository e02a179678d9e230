/*
 * Tests run the bulk loader's COM-facing class against SQL Server (DatabaseType 0) and Oracle
 * (DatabaseType 2). Each call writes tab-delimited lines to a new temporary file and builds the
 * options through Options. The SQL Server test first inserts a session row for the current process
 * and checks which user each loaded row records. The Oracle tests check counts and sums, and that
 * the table's trigger works again after a load, including a load that fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using NetSqlBulk64;
using Oracle.DataAccess.Client;
using Xunit;

namespace Program.Tests
{
    /// <summary>006's jobs as its COM client runs them, on the SQL Server stand-in and the Oracle client stand-in.</summary>
    public class NetSqlBulk64Tests
    {
        // Tab-delimited, the options' default field terminator.
        const string Lines = "MAM-001\tÇALIŞMA MASASI\t12.5\t2025-01-06 10:30:00\tAHMETYILMAZ_DEPO\nHAM-002\tVİDA M6X20\t400\t\t\nYM-001\tMASA AYAĞI\t48\t2025-01-07\t\n";

        // 006 parses the file's numbers and dates in the caller's culture; Lines is written in the invariant one.
        public NetSqlBulk64Tests() => System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

        [Fact]
        public void TestConn_EchoesItsInput()
        {
            Assert.Equal("Test başarılı. Input:abc", new NetSqlBulkInsert64().TestConn("abc"));
        }

        [Fact]
        public void HasOracleDataAccess_TrueForTheFixtureUserAndFalseForAnUnknownOne()
        {
            var bulk = new NetSqlBulkInsert64();
            // Options(2, ...) builds an Oracle connection as ERPORA.
            Assert.True(bulk.HasOracleDataAccess(Options(2, Lines)));
            var unknown = Options(2, Lines);
            unknown.DBUserName = "NOSUCHUSER";
            Assert.False(bulk.HasOracleDataAccess(unknown));
        }

        [Fact]
        public void BulkInsertFromFile_SqlServer_LoadsTheRowsUnderTheCallersSession()
        {
            // The table is emptied so that the count below holds only this load's rows.
            SqlServerStandIn.Execute("DELETE FROM TBLDOSYAAKTAR");
            // The caller's own session row, as the ERP's login writes it.
            int pid = Process.GetCurrentProcess().Id;
            // The user is derived from the process id, so it is unique to this run; HAM-002, whose
            // user field in the file is empty, is expected to get it.
            string session = $"{Environment.MachineName}_{pid}    _1", user = "U" + pid;
            SqlServerStandIn.Execute("INSERT INTO DORLEVEL..NETSESSION (V$PROCESSID, V$NETUSERNAME) VALUES (@id, @user)", ("id", session), ("user", user));
            try
            {
                new NetSqlBulkInsert64().BulkInsertFromFile(Options(0, Lines));
            }
            finally
            {
                // Removed even if the load throws, so no session row is left behind.
                SqlServerStandIn.Execute("DELETE FROM DORLEVEL..NETSESSION WHERE V$PROCESSID = @id", ("id", session));
            }

            Assert.Equal(3, SqlServerStandIn.Execute("SELECT COUNT(*) FROM TBLDOSYAAKTAR"));
            // MAM-001's file value AHMETYILMAZ_DEPO is stored cut to its first 12 characters.
            Assert.Equal("AHMETYILMAZ_", SqlServerStandIn.Execute("SELECT KAYITYAPANKUL FROM TBLDOSYAAKTAR WHERE STOK_KODU = @code", ("code", "MAM-001")));
            // A row whose user field is empty in the file gets the session's user.
            Assert.Equal(user, SqlServerStandIn.Execute("SELECT KAYITYAPANKUL FROM TBLDOSYAAKTAR WHERE STOK_KODU = @code", ("code", "HAM-002")));
            Assert.Equal(0, SqlServerStandIn.Execute("SELECT COUNT(*) FROM DORLEVEL..NETSESSION WHERE V$NETUSERNAME = @user", ("user", user)));
        }

        [Fact]
        public void BulkInsertFromFile_Oracle_LoadsTheRowsWithTheTriggersOff()
        {
            using (var conn = new OracleConnection("Data Source=erp;User Id=ERPORA;Password=any"))
            {
                conn.Open();
                Oracle(conn, "DELETE FROM TBLDOSYAAKTAR");

                new NetSqlBulkInsert64().BulkInsertFromFile(Options(2, Lines));

                Assert.Equal(3L, Oracle(conn, "SELECT COUNT(*) FROM TBLDOSYAAKTAR"));
                // 12.5 + 400 + 48 = 460.5, the three quantities in Lines.
                Assert.Equal(460.5m, Oracle(conn, "SELECT SUM(MIKTAR) FROM TBLDOSYAAKTAR"));
                // HAM-002 and YM-001 have an empty user in the file and stay null, so the trigger
                // that fills KAYITYAPANKUL was off during the load.
                Assert.Equal(2L, Oracle(conn, "SELECT COUNT(*) FROM TBLDOSYAAKTAR WHERE KAYITYAPANKUL IS NULL"));
                // The trigger is on again: a row inserted now gets the Oracle user.
                Oracle(conn, "INSERT INTO TBLDOSYAAKTAR (STOK_KODU) SELECT MAX(STOK_KODU) FROM TBLDOSYAAKTAR");
                Assert.Equal("ERPORA", Oracle(conn, "SELECT MAX(KAYITYAPANKUL) FROM TBLDOSYAAKTAR"));
            }
        }

        [Fact]
        public void BulkInsertFromFile_Oracle_ALoadThatFailsInTheCopyTurnsTheTriggersBackOn()
        {
            using (var conn = new OracleConnection("Data Source=erp;User Id=ERPORA;Password=any"))
            {
                conn.Open();
                Oracle(conn, "DELETE FROM TBLDOSYAAKTAR");
                // The quantity field holds text, so the load throws partway through.
                Assert.Throws<Exception>(() => new NetSqlBulkInsert64().BulkInsertFromFile(Options(2, "A-01\tBİR\tbir\t\t\n")));
                // A row inserted afterwards gets the Oracle user, so the trigger is enabled again.
                Oracle(conn, "INSERT INTO TBLDOSYAAKTAR (STOK_KODU) VALUES ('A-02')");
                Assert.Equal("ERPORA", Oracle(conn, "SELECT KAYITYAPANKUL FROM TBLDOSYAAKTAR WHERE STOK_KODU = 'A-02'"));
            }
        }

        [Fact]
        public void BulkInsertFromFile_ShortLine_FailsWithItsRowAndColumnIndex()
        {
            // The second line has three fields instead of the five that FieldCount asks for.
            var e = Assert.Throws<Exception>(() => new NetSqlBulkInsert64().BulkInsertFromFile(Options(0, "A-01\tBİR\t1\t\t\nA-02\tİKİ\t2\n")));
            Assert.Contains("Current Row Index: 2 - Current Column Index: 3", e.Message);
        }

        /// <summary>
        /// Writes lines to a new temporary file and fills the options both databases share; for
        /// databaseType 0 it connects to SQL Server on the port in SQLSTANDIN_PORT, or 14333, and
        /// otherwise to the Oracle data source "erp" as ERPORA.
        /// </summary>
        static NetSqlBulkInsertOptions64 Options(int databaseType, string lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, lines);
            var options = new NetSqlBulkInsertOptions64
            {
                DatabaseType = databaseType,
                DBUserPassword = "stand-in",
                DestinationTableName = "TBLDOSYAAKTAR",
                FilePath = file,
                FieldCount = 5,
                DestinationColumnMappings = "STOK_KODU;ACIKLAMA;MIKTAR;TARIH;KAYITYAPANKUL",
            };
            if (databaseType == 0)
            {
                // SQL Server's "host,port" form of the server name.
                options.HostName = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14333");
                options.DatabaseName = "ERPDB";
                options.DBUserName = "sa";
            }
            else
            {
                options.HostName = "erp";
                options.DBUserName = "ERPORA";
            }
            return options;
        }

        /// <summary>
        /// Runs a single statement and returns its scalar; the asserts compare COUNT with a long
        /// and SUM with a decimal.
        /// </summary>
        static object Oracle(OracleConnection conn, string sql) =>
            new OracleCommand { Connection = conn, CommandText = sql }.ExecuteScalar();
    }
}
