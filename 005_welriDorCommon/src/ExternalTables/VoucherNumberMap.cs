using welriDor.Common.Models.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace welriDor.Common.ExternalTables
{
    /// <summary>
    /// Links a statement line (BankMWUniqueId) to the ERP records made for it when the record has
    /// no field to carry the line's id: one row per cheque/bill number of a cheque/bill dekont,
    /// with the voucher type and its detail (1 customer cheque, 2 own cheque, 3 customer bill,
    /// 4 own bill). Kept in one SQL Server table whose name is fixed by the first Instance call.
    /// </summary>
    public class VoucherNumberMap
    {
        private readonly static object lockObject = new object();
        private readonly string _connectionString;
        private readonly string _tableName;
        private readonly Log _log;
        private static VoucherNumberMap _instance = null;
        private bool _tableReady;

        /// <summary>
        /// One instance per process; as with VoucherType, the first call's arguments are kept and
        /// the table is created inside the lock.
        /// </summary>
        public static VoucherNumberMap Instance(string connectionString, Log log, string tableName = "WELRIDOR_VOUCHERNUMBERMAP")
        {
            lock (lockObject)
            {
                if (_instance == null)
                    _instance = new VoucherNumberMap(connectionString, tableName, log);
                return _instance;
            }
        }

        private VoucherNumberMap(string connectionString, string tableName, Log log)
        {
            _connectionString = connectionString;
            _tableName = tableName;
            _log = log;
            CreateTable();
        }

        private void CreateTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"IF NOT EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{_tableName}') ");
            sb.AppendLine($"CREATE TABLE {_tableName}( ");
            sb.AppendLine($"Id INT IDENTITY(1,1) PRIMARY KEY, ");
            sb.AppendLine($"BankMWUniqueId VARCHAR(255), ");
            sb.AppendLine($"ErpUniqueId VARCHAR(255), ");
            sb.AppendLine($"VoucherType INT, ");
            sb.AppendLine($"VoucherTypeDetail INT, ");
            sb.AppendLine($"CreateDate DATETIME ");
            sb.AppendLine(")");
            try
            {
                using (var conn = new SqlConnection(_connectionString))
                {
                    conn.Open();
                    using (var comm = new SqlCommand(sb.ToString(), conn))
                        comm.ExecuteNonQuery();
                    _tableReady = true;
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while creating table {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(CreateTable));
            }
        }

        /// <summary>
        /// Adds one link. Errors are logged and swallowed, as in VoucherType.
        /// </summary>
        public void InsertTable(VoucherNumberMapModel model)
        {
            // A table that could not be made with the instance is made before the first write.
            if (!_tableReady)
                CreateTable();
            var query = $"INSERT INTO {_tableName} (BankMWUniqueId, ErpUniqueId, VoucherType, VoucherTypeDetail, CreateDate) VALUES (@bankMWUniqueId, @erpUniqueId, @voucherType, @voucherTypeDetail, GETDATE())";
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(query, conn))
                    {
                        comm.Parameters.AddWithValue("bankMWUniqueId", model.BankMWUniqueId);
                        comm.Parameters.AddWithValue("erpUniqueId", model.ErpUniqueId);
                        comm.Parameters.AddWithValue("voucherType", model.VoucherType);
                        comm.Parameters.AddWithValue("voucherTypeDetail", model.VoucherTypeDetail);
                        comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while inserting value to {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(InsertTable));
            }
        }

        /// <summary>
        /// The ERP numbers linked to a statement line for this type and detail, in the order they
        /// were added and joined with ';' as the grid shows several cheques; empty when there is
        /// none or on a database error.
        /// </summary>
        public string GetVoucherNumberMap(string bankMWUniqueId, int voucherType, int voucherTypeDetail)
        {
            var numbers = new List<string>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();
                    using (var comm = new SqlCommand($"SELECT ErpUniqueId FROM {_tableName} WHERE BankMWUniqueId = @bankMWUniqueId AND VoucherType = @voucherType AND VoucherTypeDetail = @voucherTypeDetail ORDER BY Id", conn))
                    {
                        comm.Parameters.AddWithValue("bankMWUniqueId", bankMWUniqueId ?? string.Empty);
                        comm.Parameters.AddWithValue("voucherType", voucherType);
                        comm.Parameters.AddWithValue("voucherTypeDetail", voucherTypeDetail);
                        using (var r = comm.ExecuteReader())
                        {
                            while (r.Read())
                                numbers.Add(r["ErpUniqueId"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while getting value from {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(GetVoucherNumberMap));
            }
            return string.Join(";", numbers);
        }
    }

    public class VoucherNumberMapModel
    {
        public string BankMWUniqueId { get; set; }
        public string ErpUniqueId { get; set; }
        public int VoucherType { get; set; }
        public int VoucherTypeDetail { get; set; }
    }
}
