using System.ComponentModel;

namespace IxdaLia.Infrastructure.ConfigSettings
{
    /// <summary>
    /// Names of user settings; the description is the name saved in the user configuration.
    /// </summary>
    public enum ConfigSettingsEnum
    {
        [Description("ideapill_all_pills")]
        Ideapill_AllPills,

        [Description("ideapill_is_first_changed")]
        Ideapill_IsFiestChanged,
    }
}
