/*
 * Checks that a Log set to Error writes Error entries in the form level, source and message
 * separated by '|', and drops Info and Default entries. The file is deleted first so that text
 * from earlier runs cannot affect the result.
 */
using System.IO;
using welriDor.Common;
using welriDor.Common.Models.Enums;
using Xunit;

namespace Program.Tests
{
    public class WelriDorLogTests
    {
        [Fact]
        public void Write_KeepsOnlyEntriesAtOrAboveTheLevelTheLogIsSetTo()
        {
            var log = new Log(LogStatus.Error);
            if (File.Exists(log.FilePath))
                File.Delete(log.FilePath);

            log.Write("below the level", LogStatus.Info, "Test");
            log.Default("AlsoBelow");
            log.Write("at the level", LogStatus.Error, "Test");

            string text = File.ReadAllText(log.FilePath);
            Assert.Contains("|Error|Test|at the level", text);
            Assert.DoesNotContain("below the level", text);
            Assert.DoesNotContain("AlsoBelow", text);
        }
    }
}
