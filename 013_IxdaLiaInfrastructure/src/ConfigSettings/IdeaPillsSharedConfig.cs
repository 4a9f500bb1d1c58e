/*
 * Stores two boolean flags as strings through ConfigHelper and reads them back as a dictionary. If
 * the read throws, the error is logged and an empty dictionary is returned.
 */
using System.Collections.Generic;

namespace IxdaLia.Infrastructure.ConfigSettings {
	public class IdeaPillsSharedConfig {
		public const string SettingShowRedPoint = "SettingShowRedPoint";

		public const string PluginShowRedPoint = "PluginShowRedPoint";

		public void SaveIdeaPillsSharedConfig(bool settingRedShow, bool pluginRedShow)
		{
			ConfigHelper.SaveIdeaPillsSharedConfig(new Dictionary<string, string>
			{
				{
					SettingShowRedPoint,
					settingRedShow.ToString()
				},
				{
					PluginShowRedPoint,
					pluginRedShow.ToString()
				}
			});
		}

		public Dictionary<string, string> ReadIdeaPillsSharedConfig()
		{
			try
			{
				return ConfigHelper.ReadIdeaPillsSharedConfig();
			}
			catch (System.Exception ex)
			{
				Log.Message(string.Format(StringTable.Get(6952), ex.Message));
			}
			// After a logged read failure callers get an empty map, so a lookup of either key must
			// handle the key being absent.
			return new Dictionary<string, string>();
		}
	}
}
