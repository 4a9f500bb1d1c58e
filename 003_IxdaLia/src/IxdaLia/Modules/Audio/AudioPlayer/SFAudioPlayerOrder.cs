/*
 * Lists four audio player play orders, numbered 0 to 3 in declaration order.
 */
using IxdaLia.Core.Model;
namespace IxdaLia.Modules.Audio.AudioPlayer {
	public enum SFAudioPlayerOrder {
		Random,
		OneLoop,
		OrderOne,
		OrderLoop
	}
}
