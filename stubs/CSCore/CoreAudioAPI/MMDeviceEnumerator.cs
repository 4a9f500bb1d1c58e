// Stand-in for CSCore's Core Audio device list (see IWaveSource.cs): it hands out one stand-in
// endpoint for each flow and role, which SoundIn and SoundOut serve.
namespace CSCore.CoreAudioAPI
{
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }

    public enum Role
    {
        Console,
        Multimedia,
        Communications
    }

    public class MMDevice
    {
        internal MMDevice(DataFlow dataFlow)
        {
            DataFlow = dataFlow;
        }

        public DataFlow DataFlow { get; }
    }

    public class MMDeviceEnumerator
    {
        public static MMDevice DefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return new MMDevice(dataFlow);
        }
    }
}
