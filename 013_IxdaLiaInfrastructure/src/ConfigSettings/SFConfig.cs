/*
 * Holds one string name and string value pair for a user setting. SFConfigAccessor finds entries
 * by Congfig_Name and parses Config_Value as a bool or an int.
 */
using System.Runtime.CompilerServices;

namespace IxdaLia.Infrastructure.ConfigSettings
{
    public class SFConfig
    {
        private string _config_Name;

        private string _config_Value;

        /// <summary>
        /// This is the lookup key. SFConfigAccessor compares it with exact, case-sensitive equality
        /// and takes the first entry that matches.
        /// </summary>
        public string Congfig_Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _config_Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _config_Name = value;
            }
        }

        public string Config_Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _config_Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _config_Value = value;
            }
        }
    }
}
