/*
 * Holds the application's version string and integer version code as compile-time constants.
 */
namespace IxdaLia.DataContract;

public class AppVersion {
	public const string Version = "2.6.0";

	public const int AppVersionCode = 14;
}
