// Stand-in for the speech recognition service that LocalAudioIsrEngine hands audio to (a cloud or
// local recognizer reached with the application's id). It is not here: it takes the audio and
// recognizes no text.
namespace IxdaLia.VoiceCloudV5
{
    internal class SpeechRecognitionService
    {
        public SpeechRecognitionService(string appId, string mode)
        {
        }

        /// <summary>Takes 16 kHz 16-bit mono audio; returns text recognized so far, or null.</summary>
        public string Write(byte[] buffer, int offset, int count)
        {
            return null;
        }

        /// <summary>Ends the session; returns the text not yet returned, or null.</summary>
        public string End()
        {
            return null;
        }
    }
}
