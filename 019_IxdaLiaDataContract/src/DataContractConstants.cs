namespace IxdaLia.DataContract
{
    public static class DataContractConstants
    {
        /// <summary>
        /// Operation id of a copy that no user operation tracks (sync copies).
        /// </summary>
        public const string OPERATION_DEFYAULT_UUID = "00000000-0000-0000-0000-000000000000";
    }
}
