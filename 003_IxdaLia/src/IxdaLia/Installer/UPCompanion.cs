namespace IxdaLia.Installer
{
    /// <summary>
    /// The phone companion service that InstallerHelper installs and starts: its service name (as
    /// the service list gives it, upper case, and as it is created), process name and the binaries
    /// shipped beside the program.
    /// </summary>
    internal static class UPCompanion
    {
        internal const string StartUPServiceCommand = "IxdaLiaUPC";
        internal const string StartIxdaLiaCommand = "IXDALIAUPC";
        internal const string UPSerViceName = "IxdaLiaUPC";
        internal const string UPServicePath32 = "UPCompanion\\x86\\IxdaLiaUPC.exe";
        internal const string UPServicePath64 = "UPCompanion\\x64\\IxdaLiaUPC.exe";
    }
}
