/*
 * Tests ServiceParamManager's Load and Save on a settings file in a temporary directory of its
 * own. A missing file is filled with three default service entries. A file that lacks some
 * defaults gets them added while its own entries are kept. A file that is not JSON makes Load
 * return false and is not rewritten.
 */
using System;
using System.IO;
using System.Linq;
using ElviRel.Managers;
using ElviRel.Models;
using Xunit;

namespace Program.Tests
{
    public class ElviRelConfigTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, and xunit makes one instance per test, so tests never share a
        /// file.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "elvirel-" + Guid.NewGuid().ToString("N"));
        private string ConfigFile => Path.Combine(_dir, "sp.nshc");

        public ElviRelConfigTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Load_SeedsTheDefaultsIntoAMissingFile_AndEditsSurviveSaveAndReload()
        {
            var manager = new ServiceParamManager();
            // Load returns true for a missing file and fills it with the defaults in this order.
            Assert.True(manager.Load(ConfigFile));
            Assert.Equal(new[] { "Dorlevel NetOpenX Rest Service", "Dorlevel Sso Service", "Dorlevel.Notification.WinService" },
                manager.Param.Services.Select(s => s.ServiceName));
            // Only the third default is marked as a process, not a Windows service.
            Assert.True(manager.Param.Services[2].IsProcess);

            var rest = manager.Param.Services[0];
            rest.CheckFrequency = 7;
            rest.CheckFrequencyType = FrequencyType.ftDay;
            rest.HealthCheckUrl = "http://127.0.0.1:7070/api/v2/HealthCheck";
            manager.Param.LogTrace = false;
            Assert.True(manager.Save(ConfigFile));

            // A second manager reads the file anew, so each edit checked below must have come from
            // the saved file.
            var reloaded = new ServiceParamManager();
            Assert.True(reloaded.Load(ConfigFile));
            Assert.Equal(3, reloaded.Param.Services.Count);
            var again = reloaded.Param.Services[0];
            Assert.Equal(7, again.CheckFrequency);
            Assert.Equal(FrequencyType.ftDay, again.CheckFrequencyType);
            Assert.Equal("http://127.0.0.1:7070/api/v2/HealthCheck", again.HealthCheckUrl);
            // Fields the test never set come back with the values given at seeding: this machine's
            // name and a fixed start date.
            Assert.Equal(Environment.MachineName, again.MachineName);
            Assert.Equal(new DateTime(2020, 1, 1), again.StartDate);
            Assert.False(reloaded.Param.LogTrace);
        }

        [Fact]
        public void Load_AddsTheMissingDefaults_AndLeavesTheUsersNotificationEntryAsItIs()
        {
            // The file holds only the notification entry, with IsProcess false, while the seeded
            // default has it true.
            File.WriteAllText(ConfigFile, "{'Services':[{'MachineName':'localhost','ServiceName':'Dorlevel.Notification.WinService','IsProcess':false}]}");
            var manager = new ServiceParamManager();
            Assert.True(manager.Load(ConfigFile));
            Assert.Equal(3, manager.Param.Services.Count);
            // The user's entry was not replaced by the default; only the two missing entries were
            // added.
            Assert.False(manager.Param.Services.Single(s => s.ServiceName == "Dorlevel.Notification.WinService").IsProcess);
        }

        [Fact]
        public void Load_RefusesAFileThatIsNotJson_AndLeavesItAsItWas()
        {
            File.WriteAllText(ConfigFile, "not json");
            Assert.False(new ServiceParamManager().Load(ConfigFile));
            // A failed load must not overwrite the file with defaults.
            Assert.Equal("not json", File.ReadAllText(ConfigFile));
        }
    }
}
