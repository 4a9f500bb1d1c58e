using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using Xunit;

namespace IxdaLia.Tests.Infrastructure
{
    public class ConfigTests
    {
        static ConfigTests()
        {
            // The settings file goes to a folder of the test run, not to the user's own settings.
            Utils.AppConfigDir = Path.Combine(Path.GetTempPath(), "IxdaLiaTests-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void AccessorDefaultsAndUnparsableValues()
        {
            // Unparsable text gives false for user experience but true for auto start; null is
            // saved as the auto start default, true.
            ConfigHelper.SaveConfigInfo("user_experience", "junk");
            ConfigHelper.SaveConfigInfo("auto_start_application", "junk");
            Assert.False(SFConfigAccessor.IsUserExperience());
            Assert.True(SFConfigAccessor.IsAutoStartMainApp());

            SFConfigAccessor.SetAutoStartMainApp(false);
            Assert.False(SFConfigAccessor.IsAutoStartMainApp());
            SFConfigAccessor.SetAutoStartMainApp(null);
            // A null value is saved as the text "True".
            Assert.Equal("True", ConfigHelper.GetUserConfigs().Single(c => c.Congfig_Name == "auto_start_application").Config_Value);
        }

        [Fact]
        public void SavingANameAgainReplacesItsEntry()
        {
            ConfigHelper.SaveConfigInfo("test_key", "1");
            ConfigHelper.SaveConfigInfo("test_key", "2");

            var saved = ConfigHelper.GetUserConfigs().Where(c => c.Congfig_Name == "test_key").ToList();
            Assert.Single(saved);
            Assert.Equal("2", saved[0].Config_Value);
            // The cached list also holds one entry, with the new value.
            Assert.Equal("2", ConfigHelper.UserConfigs.Single(c => c.Congfig_Name == "test_key").Config_Value);
        }

        [Fact]
        public void IdeaPillSyncIsSavedAndAnnounced()
        {
            bool? announced = null;
            IxdaLia.DataContract.Common.RaiseConfigNotification handler = value => announced = value;
            SFConfigAccessor.NotifyIdeaPillSyncChanged += handler;
            try
            {
                // Inside try so the handler is removed even if the set throws. The event is static
                // and would otherwise keep this test's handler.
                SFConfigAccessor.SetIdeaPillSync(true);
            }
            finally
            {
                SFConfigAccessor.NotifyIdeaPillSyncChanged -= handler;
            }

            Assert.True(announced);
            Assert.True(SFConfigAccessor.IdeaPillSync());
            Assert.Equal("True", ConfigHelper.GetUserConfigs().Single(c => c.Congfig_Name == "ideapill_sync").Config_Value);
        }

        [Fact]
        public void SharedSettingsBelongToTheSignedInAccount()
        {
            var shared = new IdeaPillsSharedConfig();
            // Shared settings are stored per signed-in username.
            ConfigHelper.SaveValvodexConfig(new Dictionary<string, string> { { "username", "a@example.org" } });
            shared.SaveIdeaPillsSharedConfig(true, false);

            var read = shared.ReadIdeaPillsSharedConfig();
            // The first argument is saved under SettingShowRedPoint and the second under
            // PluginShowRedPoint.
            Assert.Equal("True", read[IdeaPillsSharedConfig.SettingShowRedPoint]);
            Assert.Equal("False", read[IdeaPillsSharedConfig.PluginShowRedPoint]);

            // Signed out: nothing is read and nothing is saved.
            ConfigHelper.DeleteValvodexConfig();
            Assert.Empty(ConfigHelper.ReadValvodexConfig());
            // Saving while signed out writes nothing; the empty read below confirms it.
            shared.SaveIdeaPillsSharedConfig(false, true);
            Assert.Empty(shared.ReadIdeaPillsSharedConfig());

            // Another account does not see the first one's settings; the first one gets them back.
            ConfigHelper.SaveValvodexConfig(new Dictionary<string, string> { { "username", "b@example.org" } });
            Assert.Empty(shared.ReadIdeaPillsSharedConfig());
            ConfigHelper.SaveValvodexConfig(new Dictionary<string, string> { { "username", "a@example.org" } });
            Assert.Equal("True", shared.ReadIdeaPillsSharedConfig()[IdeaPillsSharedConfig.SettingShowRedPoint]);
        }
    }
}
