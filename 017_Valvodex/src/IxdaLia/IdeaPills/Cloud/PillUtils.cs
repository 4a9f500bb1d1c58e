using IxdaLia.DataContract.CommonUtils;

namespace IxdaLia.IdeaPills.Cloud
{
    public static class PillUtils
    {
        /// <summary>
        /// True when the note's meta_need_sync bits hold the given unsynced local change.
        /// </summary>
        public static bool IsPillsStateChanged(long? metaNeedSync, IdeaPillsEnums state)
        {
            return ((metaNeedSync ?? 0) & (long)state) != 0;
        }

        /// <summary>
        /// The note's meta_need_sync bits with the given local change added.
        /// </summary>
        public static long SetPillsChangeState(long? metaNeedSync, IdeaPillsEnums state)
        {
            return (metaNeedSync ?? 0) | (long)state;
        }
    }
}
