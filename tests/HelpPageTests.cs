/*
 * Checks that GetFriendlyName maps a known controller name to its display suffix, matches
 * case-sensitively and returns an empty string otherwise.
 */
using NetOpenX.Rest.Service.HelpPage;
using Xunit;

namespace Program.Tests
{
    public class HelpPageTests
    {
        [Fact]
        public void GetFriendlyName_GivesTheTurkishNameOfAKnownControllerAndNothingForAnUnknownOne()
        {
            Assert.Equal(" (Stok)", FrindlyNameHelper.GetFriendlyName("Items_v2_"));
            Assert.Equal("", FrindlyNameHelper.GetFriendlyName("items_v2_"));
        }
    }
}
