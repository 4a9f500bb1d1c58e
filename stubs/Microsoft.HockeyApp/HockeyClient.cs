// Stand-in for the HockeyApp crash-report SDK, whose service is outside this build. A plain
// stand-in: it takes the app id it is configured with and sends no crash report.
using System.Threading.Tasks;

namespace Microsoft.HockeyApp
{
    public class HockeyClient
    {
        public static HockeyClient Current { get; } = new HockeyClient();

        public void Configure(string appIdentifier)
        {
        }

        /// <summary>Returns whether crash reports were sent: never, here.</summary>
        public Task<bool> SendCrashesAsync(bool sendAutomatically)
        {
            return Task.FromResult(false);
        }
    }
}
