/*
 * Renders text to 8 kHz, 16-bit, mono PCM with the System.Speech synthesizer, and lists the
 * installed voices. GenerateSpeech writes optional leading silence, the speech, block padding and
 * optional trailing silence into one memory stream, then wraps it as PCM8k data.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GALVETIX.Audio
{
    public static class AudioSynthesizer
    {
        #region Public Methods

        public static AudioDataInfo GenerateSpeech(string text, int pauseBeforeMs = 0, int pauseAfterMs = 0, string voiceName = null)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (pauseBeforeMs > 0)
                {
                    // 16 bytes per millisecond is 8000 samples per second at 2 bytes each, so 250
                    // ms gives 4000 zero bytes.
                    int tempCount = pauseBeforeMs * 16;
                    ms.Write(new byte[tempCount], 0, tempCount);
                }

                using (System.Speech.Synthesis.SpeechSynthesizer syntz = new System.Speech.Synthesis.SpeechSynthesizer())
                {
                    if (!string.IsNullOrWhiteSpace(voiceName))
                    {
                        // A name that matches no installed voice is ignored, and the default voice
                        // speaks.
                        System.Speech.Synthesis.InstalledVoice voice = syntz.GetInstalledVoices().FirstOrDefault(v => v.VoiceInfo.Name == voiceName);
                        if (voice != null)
                            syntz.SelectVoice(voice.VoiceInfo.Name);
                    }

                    // This output format is what the 16-bytes-per-millisecond arithmetic for
                    // pauses and padding relies on.
                    syntz.SetOutputToAudioStream(ms, new System.Speech.AudioFormat.SpeechAudioFormatInfo(System.Speech.AudioFormat.EncodingFormat.Pcm, 8000, 16, 1, 16000, 2, new byte[0]));

                    syntz.Speak(text);
                }

                const int blockSize = 320;
                // Everything written so far, leading pause included, is padded with zeros to a
                // multiple of 320 bytes, which is 20 ms at this rate: 1000 bytes get 280 more,
                // making 1280. The trailing pause is added after this and is not padded.
                int blockRest = (int)(ms.Length % blockSize);
                if (blockRest > 0)
                    ms.Write(new byte[blockSize - blockRest], 0, blockSize - blockRest);

                if (pauseAfterMs > 0)
                {
                    int tempCount = pauseAfterMs * 16;
                    ms.Write(new byte[tempCount], 0, tempCount);
                }

                return new AudioDataInfo(AudioCodecInfo.PCM8k, ms.ToArray());
            }
        }

        public static IEnumerable<string> GetAllVoices()
        {
            using (System.Speech.Synthesis.SpeechSynthesizer syntz = new System.Speech.Synthesis.SpeechSynthesizer())
            {
                // Lists only enabled voices, sorted by name. The synthesizer lives while the
                // enumeration runs and is disposed when it finishes or the enumerator is disposed.
                foreach (System.Speech.Synthesis.InstalledVoice voice in syntz.GetInstalledVoices().Where(v => v.Enabled).OrderBy(v => v.VoiceInfo.Name))
                    yield return voice.VoiceInfo.Name;
            }
        }

        #endregion
    }
}
