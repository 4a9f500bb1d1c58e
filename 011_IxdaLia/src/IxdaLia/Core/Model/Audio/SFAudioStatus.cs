/*
 * Pairs play state with selection; Stoped is 0 and carries no selection.
 */
namespace IxdaLia.Core.Model.Audio
{
    public enum SFAudioStatus
    {
        Stoped = 0,
        PausedAndSelected = 1,
        PausedAndUnSelected = 2,
        PlayingAndSelected = 3,
        PlayingAndUnSelected = 4
    }
}
