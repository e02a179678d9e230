/*
 * Checks that the add-in's resource helper returns the expected texts and a Bitmap for known keys,
 * and null rather than an exception for a key it does not hold.
 */
using ElveTor;
using Xunit;

namespace Program.Tests
{
    public class ElveTorResourcesTests
    {
        [Fact]
        public void RenleNia_TextsAndImagesLoadThroughTheAddInsResourceHelper()
        {
            Assert.Equal("Kaydet", LBOMResourceHelper.GetString("BSSaveButton"));
            Assert.Equal("Ana Ekran Seçenekleri", LBOMResourceHelper.GetString("NBEMainUISettingOpt"));
            Assert.Equal("Bitmap", LBOMResourceHelper.GetObject("Collapse").GetType().Name);
            Assert.Null(LBOMResourceHelper.GetString("NoSuchKey"));
        }
    }
}
