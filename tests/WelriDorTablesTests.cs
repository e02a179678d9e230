/*
 * Runs the VoucherType and EhoSettings table classes against the company database. Each test drops
 * its table first. VoucherType is checked for upgrading an older table in place, and EhoSettings
 * for creating its table and updating one row per key. Because EhoSettings writes finish in the
 * background, the test polls for each write with WaitFor before moving on.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using welriDor.Common;
using welriDor.Common.ExternalTables;
using Xunit;

namespace Program.Tests
{
    /// <summary>005's tables on the SQL Server stand-in, as 001 uses them.</summary>
    public class WelriDorTablesTests
    {
        [Fact]
        public async Task VoucherType_UpgradesAnOlderTableThenSavesAndReadsRows()
        {
            // A table from before IsCreatePaymentCheckEnabled existed, with one row.
            SqlServerStandIn.Execute("IF OBJECT_ID('WELRIDOR_VOUCHERTYPE') IS NOT NULL DROP TABLE WELRIDOR_VOUCHERTYPE");
            // This schema lacks IsCreatePaymentCheckEnabled, so Instance has to add that column.
            SqlServerStandIn.Execute("CREATE TABLE WELRIDOR_VOUCHERTYPE(Id INT IDENTITY(1,1) PRIMARY KEY, UniqueId VARCHAR(255), VoucherType INT, CreateDate DATETIME, Status INT)");
            SqlServerStandIn.Execute("INSERT INTO WELRIDOR_VOUCHERTYPE(UniqueId, VoucherType, CreateDate, Status) VALUES (@id, @type, GETDATE(), @status)",
                ("id", "old"), ("type", 5), ("status", 3));

            // Getting the instance brings the existing table up to date; the assertions after it
            // check both the added column and the old row.
            var table = VoucherType.Instance(SqlServerStandIn.ConnectionString, new Log());

            // The new bit column gets its default in the old row; the existing Status keeps its value.
            Assert.Equal(false, SqlServerStandIn.Execute("SELECT IsCreatePaymentCheckEnabled FROM WELRIDOR_VOUCHERTYPE WHERE UniqueId = @id", ("id", "old")));
            // The upgrade must not reset existing columns: Status 3 is still read back.
            Assert.Equal(3, table.GetVoucherStatus("old"));

            // Writing "old" again makes the reads return type 6 and the flag true.
            table.InsertTable("old", 6, 2, true);
            // With the flag left out, "new" is still saved and read back with type 7 and status 1.
            table.InsertTable("new", 7, 1);
            Assert.Equal(6, table.GetVoucherType("old"));
            Assert.True(table.GetVoucherTypePaymentCheckEnabled("old"));
            Assert.Equal(7, await table.GetVoucherTypeAsync("new"));
            Assert.Equal(1, table.GetVoucherStatus("new"));
        }

        [Fact]
        public void EhoSettings_CreatesTheTableAndKeepsOneRowPerKey()
        {
            SqlServerStandIn.Execute("IF OBJECT_ID('dbo.EHOSETTINGS') IS NOT NULL DROP TABLE dbo.EHOSETTINGS");
            var settings = EhoSettings.Instance(SqlServerStandIn.ConnectionString, new Log());

            // InsertUpdate is async void, so each write is awaited by reading it back.
            settings.InsertUpdate(new EhoSettingsModel { SettingKey = "DefaultBank", SettingValue = "0010" });
            WaitFor(() => settings.SelectByKey("DefaultBank")?.SettingValue == "0010");
            settings.InsertUpdate(new EhoSettingsModel { SettingKey = "DefaultBank", SettingValue = "0062" });
            WaitFor(() => settings.SelectByKey("DefaultBank")?.SettingValue == "0062");

            Assert.Single(settings.SelectAll(), s => s.SettingKey == "DefaultBank");
            Assert.Null(settings.SelectByKey("NoSuchKey"));
        }

        /// <summary>
        /// Polls every 50 ms for up to 10 seconds, then checks once more so that a timeout fails
        /// the test.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(50);
            Assert.True(condition());
        }
    }
}
