/*
 * Keeps string key/value settings in the SQL Server table dbo.EHOSETTINGS, and creates the table
 * when it is missing. Instance hands out one shared object, built under a lock, which keeps the
 * connection string and log from the first call. Every read and write opens its own connection.
 * Failures are written to the log and swallowed, so callers get an empty list, null or nothing
 * back instead of an exception. _tableReady records whether table creation succeeded, so
 * InsertUpdate can try it again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;

namespace welriDor.Common.ExternalTables
{
    public class EhoSettings
    {
        /// <summary>
        /// Guards the lazy creation of _instance, so concurrent first calls build only one object.
        /// </summary>
        private readonly static object lockObject = new object();
        private readonly string _connectionString;
        private readonly Log _log;
        private static EhoSettings _instance = null;
        /// <summary>
        /// Set only after the CREATE batch runs without error. It stays false when the
        /// constructor's attempt fails.
        /// </summary>
        private bool _tableReady;

        /// <summary>
        /// Returns the shared object; arguments on later calls are ignored. For example, a second
        /// call with a different connection string still gets the object bound to the first one.
        /// </summary>
        public static EhoSettings Instance(string connectionString, Log log)
        {
            lock (lockObject)
            {
                if (_instance == null)
                    _instance = new EhoSettings(connectionString, log);
                return _instance;
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way in. Table creation therefore
        /// runs once, inside the lock, on the first call.
        /// </summary>
        private EhoSettings(string connectionString, Log log)
        {
            _connectionString = connectionString;
            _log = log;
            CreateTable();
        }

        private void CreateTable()
        {
            StringBuilder sb = new StringBuilder();
            // The IF NOT EXISTS guard, limited to the dbo schema, makes the batch a no-op when the
            // table exists, so it can run again without error.
            sb.Append($"IF NOT EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'EHOSETTINGS') ");
            sb.Append($"CREATE TABLE [dbo].[EHOSETTINGS]( ");
            sb.Append($"[Id]\t INT IDENTITY(1,1) PRIMARY KEY,");
            sb.Append($"[SettingKey]\t VARCHAR(255) NOT NULL, ");
            sb.Append($"[SettingValue]\t VARCHAR(255) NOT NULL, ");
            sb.Append($"[ModifiedDate]\t  DATETIME NOT NULL ");
            sb.Append($")");

            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(sb.ToString(), conn))
                    {
                        comm.ExecuteNonQuery();
                        _tableReady = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while creating table EHOSETTINGS. Exception: {ex.Message}", LogStatus.Info, nameof(CreateTable));
            }
        }

        /// <summary>
        /// Reads every row in reader order. On an error it returns the rows read so far, possibly
        /// none, and never null.
        /// </summary>
        public List<EhoSettingsModel> SelectAll()
        {
            List<EhoSettingsModel> list = new List<EhoSettingsModel>();
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();

                    using (SqlCommand comm = new SqlCommand($"SELECT SettingKey, SettingValue, ModifiedDate FROM EHOSETTINGS", conn))
                    {
                        using (var r = comm.ExecuteReader())
                        {
                            // The DateTime cast relies on ModifiedDate being NOT NULL in the table
                            // definition.
                            while (r.Read())
                                list.Add(new EhoSettingsModel { SettingKey = r["SettingKey"].ToString(), SettingValue = r["SettingValue"].ToString(), ModifiedDate = (DateTime)r["ModifiedDate"] });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while select table EHOSETTINGS. Exception: {ex.Message}", LogStatus.Info, nameof(SelectAll));
            }
            return list;
        }

        /// <summary>
        /// The table has no unique constraint on SettingKey, so the loop keeps the last matching
        /// row read. The result is null when nothing matches or the query fails.
        /// </summary>
        public EhoSettingsModel SelectByKey(string key)
        {
            EhoSettingsModel model = null;
            string query = "SELECT SettingKey, SettingValue, ModifiedDate FROM EHOSETTINGS WHERE SettingKey=@Key";
            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(query, conn))
                    {
                        // A null key is sent as an empty string, so the parameter always carries a
                        // value.
                        comm.Parameters.AddWithValue("Key", (object)key ?? string.Empty);
                        using (var r = comm.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                model = new EhoSettingsModel { SettingKey = r["SettingKey"].ToString(), SettingValue = r["SettingValue"].ToString(), ModifiedDate = (DateTime)r["ModifiedDate"] };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while select table EHOSETTINGS. Exception: {ex.Message}", LogStatus.Info, nameof(SelectByKey));
            }
            return model;
        }

        /// <summary>
        /// Upserts one setting by key and stamps ModifiedDate. The method returns void, so a caller
        /// cannot await it or see when the write ends. Errors raised after the await still land in
        /// the catch and are logged.
        /// </summary>
        public async void InsertUpdate(EhoSettingsModel model)
        {
            // A table that could not be made with the instance is made before the first write.
            if (!_tableReady)
                CreateTable();
            StringBuilder sb = new StringBuilder();
            // XACT_ABORT rolls back the whole transaction on any runtime error. UPDLOCK with
            // HOLDLOCK keeps the key range locked until commit, so two calls racing on the same
            // new key cannot both take the INSERT branch.
            sb.Append($"SET XACT_ABORT ON; BEGIN TRAN; ");
            sb.Append($"IF EXISTS(SELECT * FROM EHOSETTINGS WITH (UPDLOCK, HOLDLOCK) WHERE SettingKey=@Key) ");
            sb.Append($" BEGIN UPDATE EHOSETTINGS SET SettingValue=@Value, ModifiedDate=@ModifiedDate WHERE SettingKey=@Key END");
            sb.Append($" ELSE BEGIN INSERT INTO EHOSETTINGS(SettingKey, SettingValue, ModifiedDate) VALUES (@Key, @Value, @ModifiedDate) END");
            sb.Append($"; COMMIT TRAN;");

            try
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    conn.Open();

                    using (SqlCommand comm = new SqlCommand(sb.ToString(), conn))
                    {
                        comm.Parameters.AddWithValue("Key", model.SettingKey);
                        comm.Parameters.AddWithValue("Value", model.SettingValue);
                        // Local time of the calling process, not the database server's clock.
                        comm.Parameters.AddWithValue("ModifiedDate", DateTime.Now);
                        await comm.ExecuteNonQueryAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write($"Error while insert-update table EHOSETTINGS. Exception: {ex.Message}", LogStatus.Info, nameof(InsertUpdate));
            }
        }
    }

    /// <summary>
    /// One settings row without its Id column. SelectAll, SelectByKey and InsertUpdate all use it.
    /// </summary>
    public class EhoSettingsModel
    {
        public string SettingKey { get; set; }
        public string SettingValue { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
