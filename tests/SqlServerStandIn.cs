using System;
using System.Data.SqlClient;

namespace Program.Tests
{
    /// <summary>
    /// The SQL Server stand-in that stubs/SqlServer/start.sh starts on 127.0.0.1 (port SQLSTANDIN_PORT,
    /// 14333 by default), holding the company database.
    /// </summary>
    static class SqlServerStandIn
    {
        public static string ConnectionString =>
            $"Data Source=127.0.0.1,{Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14333"};Initial Catalog=ERPDB;User ID=sa;Password=stand-in";

        /// <summary>Runs T-SQL for a test's own setup or check and returns the first value.</summary>
        public static object Execute(string sql, params (string Name, object Value)[] parameters)
        {
            using (var conn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Name, p.Value);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
