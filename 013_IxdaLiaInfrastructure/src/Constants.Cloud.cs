namespace IxdaLia.Infrastructure
{
    public static partial class Constants
    {
        /// <summary>
        /// Response header in which the notes server reports its status; gRPC hands header keys
        /// over in lower case.
        /// </summary>
        public const string RESPONSE_HEADER_STATUS = "x-gpp-response-header-status";
    }
}
