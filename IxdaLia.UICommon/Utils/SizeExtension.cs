using IxdaLia.Infrastructure;

namespace IxdaLia.UICommon.Utils
{
    public static class SizeExtension
    {
        /// <summary>
        /// The size in bytes as shown to the user (see DataTypeExtension.SizeSuffix).
        /// </summary>
        public static string SizeSuffix(this long value)
        {
            return DataTypeExtension.SizeSuffix(value);
        }
    }
}
