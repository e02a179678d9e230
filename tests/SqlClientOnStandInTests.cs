using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace Program.Tests
{
    /// <summary>What 006's bulk load and the ERP stand-ins need from SqlClient on the SQL Server stand-in.</summary>
    public class SqlClientOnStandInTests
    {
        [Fact]
        public void BulkCopy_WritesADataTableByColumnNames()
        {
            SqlServerStandIn.Execute("IF OBJECT_ID('BULKSTOK') IS NOT NULL DROP TABLE BULKSTOK");
            SqlServerStandIn.Execute("CREATE TABLE BULKSTOK(INCKEYNO INT IDENTITY(1,1) PRIMARY KEY, STOK_KODU VARCHAR(35) NOT NULL, AKTIF bit, FIYAT DECIMAL(18,4), TARIH DATETIME)");
            var rows = new DataTable();
            rows.Columns.Add("STOK_KODU", typeof(string));
            rows.Columns.Add("AKTIF", typeof(bool));
            rows.Columns.Add("FIYAT", typeof(decimal));
            rows.Columns.Add("TARIH", typeof(DateTime));
            rows.Rows.Add("ŞİŞE-01", true, 12.3456m, new DateTime(2024, 5, 6, 7, 8, 9));
            rows.Rows.Add("KAPAK-02", false, 0.5m, DBNull.Value);

            using (var conn = new SqlConnection(SqlServerStandIn.ConnectionString))
            {
                conn.Open();
                using (var bulk = new SqlBulkCopy(conn) { DestinationTableName = "dbo.BULKSTOK" })
                {
                    foreach (DataColumn column in rows.Columns)
                        bulk.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    bulk.WriteToServer(rows);
                }
            }

            Assert.Equal(2, SqlServerStandIn.Execute("SELECT COUNT(*) FROM BULKSTOK"));
            Assert.Equal(12.3456m, SqlServerStandIn.Execute("SELECT FIYAT FROM BULKSTOK WHERE STOK_KODU = @code AND AKTIF = 1 AND TARIH = @date",
                ("code", "ŞİŞE-01"), ("date", new DateTime(2024, 5, 6, 7, 8, 9))));
        }

        [Fact]
        public void Transaction_StaysUsableAfterAFailedStatementAndRollsBack()
        {
            SqlServerStandIn.Execute("IF OBJECT_ID('TRANKOD') IS NOT NULL DROP TABLE TRANKOD");
            SqlServerStandIn.Execute("CREATE TABLE TRANKOD(KOD VARCHAR(10) PRIMARY KEY)");
            using (var conn = new SqlConnection(SqlServerStandIn.ConnectionString))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                {
                    Insert(conn, tran, "A");
                    Assert.Equal(2627, Assert.Throws<SqlException>(() => Insert(conn, tran, "A")).Number);
                    Insert(conn, tran, "B");
                    tran.Rollback();
                }
            }
            Assert.Equal(0, SqlServerStandIn.Execute("SELECT COUNT(*) FROM TRANKOD"));
        }

        static void Insert(SqlConnection conn, SqlTransaction tran, string code)
        {
            using (var cmd = new SqlCommand("INSERT INTO TRANKOD(KOD) VALUES (@code)", conn, tran))
            {
                cmd.Parameters.AddWithValue("code", code);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
