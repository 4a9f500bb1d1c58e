using System;
using System.IO;
using IxdaLia.Common;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using Xunit;

namespace IxdaLia.Tests.Setting
{
    public class AccountFormTests
    {
        /// <summary>
        /// A static constructor runs before the first test, so no test can write settings before
        /// the folder is redirected.
        /// </summary>
        static AccountFormTests()
        {
            // The settings file goes to a folder of the test run, not to the user's own settings.
            Utils.AppConfigDir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void SignInKeepsTheTokenAndSignOutClearsIt()
        {
            // Success is reported as the string "true", not as a bool.
            Assert.Equal("true", new ValvodexService().LoginValvodex("alice@example.com", "secret", string.Empty));
            Assert.False(string.IsNullOrEmpty(SFNetworkAgent.Ins.Token));
            Assert.True(long.TryParse(SFNetworkAgent.Ins.Uid, out _));
            Assert.Equal("alice@example.com", ValvodexService.GetValvodexAccountValue());
            // The token saved in the settings file must equal the one held in memory.
            Assert.Equal(SFNetworkAgent.Ins.Token, new ValvodexTokenHelper().ReadValvodexTokenSetting()[ValvodexTokenHelper.TokenField]);

            // Clearing empties both the in-memory token and the saved account.
            ValvodexService.ClearupValvodexCacheAndConfig();
            Assert.Equal(string.Empty, SFNetworkAgent.Ins.Token);
            Assert.Equal(string.Empty, ValvodexService.GetValvodexAccountValue());
        }

        [Fact]
        public void EmailAccountsNeedANameAndADomain()
        {
            Assert.True(FormatValidation.VerifyEmailFormat("a.b+c@mail.example.org"));
            Assert.False(FormatValidation.VerifyEmailFormat("alice@"));
            Assert.False(FormatValidation.VerifyEmailFormat("alice.example.com"));
        }

        [Fact]
        public void PhoneAccountsFollowTheCountryRule()
        {
            // "+86" numbers must be 11-digit mobiles; other countries take the general phone rule.
            Assert.True(FormatValidation.VerifyPhoneFormat("13800000000", true));
            // An 11-digit number starting with 2 fails the mobile rule.
            Assert.False(FormatValidation.VerifyPhoneFormat("23800000000", true));
            Assert.False(FormatValidation.VerifyPhoneFormat("1380000000", true));
            Assert.True(FormatValidation.VerifyPhoneFormat("2025550123", false));
            // Five digits are too short for the general rule.
            Assert.False(FormatValidation.VerifyPhoneFormat("12345", false));
        }
    }
}
