/*
 * Stores a voucher type, a status and a payment-check flag for each unique id string, in a SQL
 * Server table named by the first Instance call. The shared object is built under a lock. Its
 * constructor blocks while it creates the table and then adds the Status and
 * IsCreatePaymentCheckEnabled columns to an older table that lacks them, filling existing rows
 * with defaults. Writes upsert by UniqueId, and reads return one matching row's value. Every
 * method opens its own connection and logs failures instead of throwing, so reads fall back to
 * null or false.
 */
using welriDor.Common.Models.Enums;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Threading.Tasks;

namespace welriDor.Common.ExternalTables
{
    public class VoucherType
    {
        /// <summary>
        /// Guards the lazy creation of _instance, so concurrent first calls build only one object.
        /// </summary>
        private readonly static object lockObject = new object();
        private readonly string _connectionString;
        /// <summary>
        /// Written straight into every SQL string, because SQL Server accepts parameters only for
        /// values, not for table or column names.
        /// </summary>
        private readonly string _tableName;
        private readonly Log _log;
        private static VoucherType _instance = null;
        /// <summary>
        /// Becomes true only after the CREATE batch succeeds. InsertTable retries creation while it
        /// is false.
        /// </summary>
        private bool _tableReady;

        /// <summary>
        /// tableName, like the other arguments, only counts on the first call. For example, a later
        /// call with another name still returns the object bound to the default table.
        /// </summary>
        public static VoucherType Instance(string connectionString, Log log, string tableName = "WELRIDOR_VOUCHERTYPE")
        {
            lock (lockObject)
            {
                if (_instance == null)
                    _instance = new VoucherType(connectionString, tableName, log);
                return _instance;
            }
        }

        /// <summary>
        /// The order is required: the table must exist before columns can be added to it. Each step
        /// is waited on synchronously. The awaited calls inside use ConfigureAwait(false), so their
        /// continuations do not need the caller's synchronization context, which the blocking Wait
        /// would be holding.
        /// </summary>
        private VoucherType(string connectionString, string tableName, Log log)
        {
            _connectionString = connectionString;
            _tableName = tableName;
            _log = log;
            CreateTableAsync().Wait();
            // Defaults of 2 and false reach only rows that exist when the column is first added. A
            // table made by CreateTableAsync already has both columns, so nothing runs there.
            AddNewColumnAsync<int>("Status", "INT", 2).Wait();
            AddNewColumnAsync<bool>("IsCreatePaymentCheckEnabled", "bit", false).Wait();
        }

        private async Task CreateTableAsync()
        {
            StringBuilder sb = new StringBuilder();
            // Unlike EhoSettings, this check does not filter by schema, so a table of this name in
            // any schema counts as present.
            sb.AppendLine($"IF NOT EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{_tableName}') ");
            sb.AppendLine($"CREATE TABLE {_tableName}( ");
            sb.AppendLine($"Id INT IDENTITY(1,1) PRIMARY KEY, ");
            sb.AppendLine($"UniqueId VARCHAR(255), ");
            sb.AppendLine($"VoucherType INT, ");
            sb.AppendLine($"CreateDate DATETIME, ");
            sb.AppendLine($"Status INT, ");
            sb.AppendLine($"IsCreatePaymentCheckEnabled bit ");
            sb.AppendLine(")");

            try
            {
                using (var conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        await conn.OpenAsync().ConfigureAwait(false);

                    using (var comm = new SqlCommand(sb.ToString(), conn))
                    {
                        await comm.ExecuteNonQueryAsync().ConfigureAwait(false);
                        // Reached only when the batch ran without error. A caught exception leaves
                        // the flag false.
                        _tableReady = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while creating table {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(CreateTableAsync));
            }
        }

        /// <summary>
        /// Synchronous upsert by uniqueId. An update overwrites all four values and CreateDate, so
        /// CreateDate holds the time of the last write. The flag defaults to false, so
        /// InsertTable(id, 1, 2, true) followed by InsertTable(id, 1, 3) leaves the flag false.
        /// </summary>
        public void InsertTable(string uniqueId, int voucherType, int status, bool IsCreatePaymentCheckEnabled = false)
        {
            // A table that could not be made with the instance is made before the first write.
            if (!_tableReady)
                CreateTableAsync().Wait();
            // @currentDate is read once from the server clock, so either branch stores the same
            // timestamp.
            var query = $@"
                            DECLARE @currentDate DATETIME
                            SET @currentDate = GETDATE()
                            IF EXISTS
                            (
                                SELECT *
                                FROM {_tableName}
                                WHERE UniqueId = @uniqueId
                            )
                            BEGIN
                                UPDATE {_tableName}
                                SET VoucherType = @voucherType,
                                    CreateDate = @currentDate,
                                    Status = @status,
                                    IsCreatePaymentCheckEnabled = @IsCreatePaymentCheckEnabled
		                            WHERE UniqueId = @uniqueId
                            END;
                            ELSE
                            BEGIN
                                INSERT INTO {_tableName}
                                (
                                    UniqueId,
                                    VoucherType,
                                    CreateDate,
                                    Status,
                                    IsCreatePaymentCheckEnabled
                                )
                                VALUES
                                (@uniqueId, @voucherType, @currentDate, @status, @IsCreatePaymentCheckEnabled);
                            END";
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();

                    using (SqlCommand comm = new SqlCommand(query, conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        comm.Parameters.AddWithValue("voucherType", voucherType);
                        comm.Parameters.AddWithValue("status", status);
                        comm.Parameters.AddWithValue("IsCreatePaymentCheckEnabled", IsCreatePaymentCheckEnabled);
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
        /// Same upsert as InsertTable, but it never touches IsCreatePaymentCheckEnabled and does
        /// not check _tableReady. An update keeps the stored flag. An insert leaves the column
        /// NULL, since the table has no default for it. A later GetVoucherTypePaymentCheckEnabled
        /// on that id then fails its bool cast, logs and returns false.
        /// </summary>
        public async Task InsertTableAsync(string uniqueId, int voucherType, int status)
        {
            var query = $@"
                            DECLARE @currentDate DATETIME
                            SET @currentDate = GETDATE()
                            IF EXISTS
                            (
                                SELECT *
                                FROM {_tableName}
                                WHERE UniqueId = @uniqueId
                            )
                            BEGIN
                                UPDATE {_tableName}
                                SET VoucherType = @voucherType,
                                    CreateDate = @currentDate,
                                    Status = @status
		                            WHERE UniqueId = @uniqueId
                            END;
                            ELSE
                            BEGIN
                                INSERT INTO {_tableName}
                                (
                                    UniqueId,
                                    VoucherType,
                                    CreateDate,
                                    Status 
                                )
                                VALUES
                                (@uniqueId, @voucherType, @currentDate, @status);
                            END";
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        await conn.OpenAsync();

                    using (SqlCommand comm = new SqlCommand(query, conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        comm.Parameters.AddWithValue("voucherType", voucherType);
                        comm.Parameters.AddWithValue("status", status);
                        await comm.ExecuteNonQueryAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while inserting value to {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(InsertTableAsync));
            }
        }

        /// <summary>
        /// Returns the VoucherType of one matching row. TOP 1 has no ORDER BY, so when several rows
        /// share the id, any of them may be picked. The result is null when nothing matches, when
        /// the stored value is NULL (the int cast throws and is caught) or on any error.
        /// </summary>
        public int? GetVoucherType(string uniqueId)
        {
            int? voucherType = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();

                    using (var comm = new SqlCommand($"SELECT TOP 1 VoucherType FROM {_tableName} WHERE UniqueId = @uniqueId", conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (var r = comm.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                voucherType = (int)r["VoucherType"];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while getting value from {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(GetVoucherType));
            }
            return voucherType;
        }

        /// <summary>
        /// Asynchronous twin of GetVoucherType with the same query and fallbacks.
        /// ConfigureAwait(false) lets it run without the caller's context.
        /// </summary>
        public async Task<int?> GetVoucherTypeAsync(string uniqueId)
        {
            int? voucherType = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        await conn.OpenAsync().ConfigureAwait(false);

                    using (var comm = new SqlCommand($"SELECT TOP 1 VoucherType FROM {_tableName} WHERE UniqueId = @uniqueId", conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (var r = await comm.ExecuteReaderAsync().ConfigureAwait(false))
                        {
                            while (await r.ReadAsync().ConfigureAwait(false))
                            {
                                voucherType = (int)r["VoucherType"];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while getting value from {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(GetVoucherTypeAsync));
            }
            return voucherType;
        }

        /// <summary>
        /// Ordering by Id descending picks the most recently inserted row for the id. The result is
        /// false when no row matches, when the value is NULL or on an error.
        /// </summary>
        public bool GetVoucherTypePaymentCheckEnabled(string uniqueId)
        {
            bool isEnabled = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();

                    using (var comm = new SqlCommand($"SELECT TOP 1 IsCreatePaymentCheckEnabled FROM {_tableName} WHERE UniqueId = @uniqueId order by Id desc", conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (var r = comm.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                isEnabled = (bool)r["IsCreatePaymentCheckEnabled"];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while getting value from {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(GetVoucherTypePaymentCheckEnabled));
            }
            return isEnabled;
        }

        /// <summary>
        /// Same lookup pattern as GetVoucherType, reading Status. It returns null when nothing
        /// matches, when the value is NULL or on an error.
        /// </summary>
        public int? GetVoucherStatus(string uniqueId)
        {
            int? status = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();

                    using (var comm = new SqlCommand($"SELECT TOP 1 Status FROM {_tableName} WHERE UniqueId = @uniqueId", conn))
                    {
                        comm.Parameters.AddWithValue("uniqueId", uniqueId);
                        using (var r = comm.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                status = (int)r["Status"];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while getting value from {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(GetVoucherStatus));
            }
            return status;
        }

        /// <summary>
        /// COL_LENGTH returns NULL only while the column is missing, so the ALTER and the fill run
        /// once per table. The UPDATE is built as text and run by EXEC because SQL Server resolves
        /// column names when it compiles the batch, before the ALTER has added the column. The
        /// default comes in as a parameter and is cast to text: int 2 gives "SET Status =2", and
        /// bool false, sent as bit, gives "=0".
        /// </summary>
        private async Task AddNewColumnAsync<T>(string columnName, string columnType, T defaultValue)
        {
            string query = $@"
                            IF COL_LENGTH('{_tableName}', '{columnName}') IS NULL
                            BEGIN
                                BEGIN
                                ALTER TABLE {_tableName} ADD {columnName} {columnType};
                                END
                                BEGIN
                                DECLARE @sql NVARCHAR(MAX) = 'UPDATE {_tableName} SET {columnName} =' + CAST(@defaultValue AS NVARCHAR(50));
                                EXEC(@sql);
                                END
                            END";
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        await conn.OpenAsync().ConfigureAwait(false);

                    using (var comm = new SqlCommand(query, conn))
                    {
                        comm.Parameters.AddWithValue("defaultValue", defaultValue);
                        await comm.ExecuteNonQueryAsync().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while adding new column {columnName} {columnType} to table {_tableName}. Exception: {ex.Message}", LogStatus.Info, nameof(AddNewColumnAsync));
            }
        }
    }
}
