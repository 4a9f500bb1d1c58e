// Stand-in for CSCore's Core Audio device list (see IWaveSource.cs): it hands out one stand-in
// endpoint for each flow and role, which SoundIn and SoundOut serve.
namespace CSCore.CoreAudioAPI
{
    public enum DataFlow
    {
        Capture
    }

    public enum Role
    {
        Communications
    }

    public class MMDevice
    {
        internal MMDevice()
        {
        }
    }

    public class MMDeviceEnumerator
    {
        public static MMDevice DefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return new MMDevice();
        }
    }
}
