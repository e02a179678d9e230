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
        public void BulkCopy_WritesADataTableIntoAFixtureTableByColumnNames()
        {
            SqlServerStandIn.Execute("DELETE FROM TBLKASA WHERE FISNO = @fisno", ("fisno", "BULK01"));
            var rows = new DataTable();
            rows.Columns.Add("KSMAS_KOD", typeof(string));
            rows.Columns.Add("FISNO", typeof(string));
            rows.Columns.Add("TARIH", typeof(DateTime));
            rows.Columns.Add("KOD", typeof(string));
            rows.Columns.Add("TUTAR", typeof(decimal));
            rows.Rows.Add("K01", "BULK01", new DateTime(2024, 5, 6, 7, 8, 9), "ŞİŞE-01", 12.3456m);
            rows.Rows.Add("K01", "BULK01", DBNull.Value, "KAPAK-02", 0.5m);

            using (var conn = new SqlConnection(SqlServerStandIn.ConnectionString))
            {
                conn.Open();
                using (var bulk = new SqlBulkCopy(conn) { DestinationTableName = "dbo.TBLKASA" })
                {
                    foreach (DataColumn column in rows.Columns)
                        bulk.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    bulk.WriteToServer(rows);
                }
            }

            Assert.Equal(2, SqlServerStandIn.Execute("SELECT COUNT(*) FROM TBLKASA WHERE FISNO = @fisno", ("fisno", "BULK01")));
            Assert.Equal(12.3456m, SqlServerStandIn.Execute("SELECT TUTAR FROM TBLKASA WHERE KOD = @code AND DOVIZTIPI = 0 AND TARIH = @date",
                ("code", "şişe-01"), ("date", new DateTime(2024, 5, 6, 7, 8, 9))));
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
