/*
 * Public fields that a COM client fills before calling NetSqlBulkInsert64: the target database and
 * table, the source file and its layout, and bulk copy settings.
 */
using System;
using System.Runtime.InteropServices;
namespace NetSqlBulk64
{

    [Guid("E006AEF9-6256-4B45-852D-5AA6A0EC280C")]
    [ComVisible(true)]
    public class NetSqlBulkInsertOptions64
    {
        public string HostName ;
        public string DatabaseName;
        public string DBUserName;
        public string DBUserPassword;
        public string DestinationTableName;
        public int BatchSize;
        public int BulkCopyTimeout;
        public string FilePath;
        public string FieldTerminator;
        public Int32 FieldCount;
        public Boolean KeepIdentity;
        public Int32 DatabaseType;
        public string DestinationColumnMappings;
        public NetQueryInfo64 QueryInfo = new NetQueryInfo64();
        
        /// <summary>
        /// Defaults: batches of 100000 rows, a 10000-second timeout and tab-separated fields. The
        /// caller must set FieldCount, because the reader reports it as the column count, and
        /// DatabaseType stays 0, meaning SQL Server.
        /// </summary>
        public NetSqlBulkInsertOptions64()
        {
            BatchSize = 100000 ;
            BulkCopyTimeout = 10000;
            FieldTerminator = "\t";
            FieldCount = 0 ;
            KeepIdentity = false;
            DestinationColumnMappings = "";
        }
    }
}
