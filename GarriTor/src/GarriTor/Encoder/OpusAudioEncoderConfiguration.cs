/*
 * Opus encoder configuration with the codec fixed to Opus, adding an application type, held in a
 * public field, and a bitrate mode.
 */
using GarriTor.Helpers;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;

namespace GarriTor.Encoder
{
    public class OpusAudioEncoderConfiguration : AudioEncoderConfiguration
    {
        /// <summary>
        /// Both DefaultValue attributes are metadata only; the constructor assigns neither member,
        /// so each starts at its enum's zero value.
        /// </summary>
        [DefaultValue(OpusApplication.Voip)]
        public OpusApplication Application;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        BitrateMode bitrateMode;
        [DefaultValue(BitrateMode.Variable)]
        public BitrateMode BitrateMode
        {
            get { return bitrateMode; }
            set { bitrateMode = value; }
        }


        public OpusAudioEncoderConfiguration()
            : base(Codec.Opus)
        {
        }
    }
}
