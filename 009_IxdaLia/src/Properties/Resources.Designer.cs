using System.Globalization;
using System.Resources;

namespace IxdaLia.Setting.Properties
{
    /// <summary>
    /// The texts of Resources.resx: the acknowledgments and the user agreement, as RTF.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("IxdaLia.Setting.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string Credits
        {
            get { return ResourceManager.GetString("Credits", Culture); }
        }

        internal static string SFUserAgreement
        {
            get { return ResourceManager.GetString("SFUserAgreement", Culture); }
        }

        internal static string SFUserAgreement_en
        {
            get { return ResourceManager.GetString("SFUserAgreement_en", Culture); }
        }
    }
}
