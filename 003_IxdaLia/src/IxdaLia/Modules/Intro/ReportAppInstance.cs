namespace IxdaLia.Modules.Intro
{
    /// <summary>
    /// Which program a usage report comes from; sent as the report's data.
    /// </summary>
    public static class ReportAppInstance
    {
        public const string IxdaLia = "IxdaLia";
    }
}
