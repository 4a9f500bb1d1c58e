/*
 * Player states with implicit values: stopped 0, paused 1, playing 2.
 */
namespace IxdaLia.Core.Model.Audio
{
    public enum SFAudioPlayerStatus
    {
        SFAudioPlayerStatusStopped,
        SFAudioPlayerStatusPaused,
        SFAudioPlayerStatusPlaying
    }
}
