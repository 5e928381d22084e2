/*
 * WMA encoder configuration that adds a block alignment and carries it into the generated track
 * description.
 */
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Adaptive.Common;
using GarriTor.Helpers;

namespace GarriTor.Encoder
{
    /// <summary>
    /// Also used for WmaPro by the factory, which then sets the codec to WmaPro.
    /// </summary>
    public class WmaAudioEncoderConfiguration : AudioEncoderConfiguration
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int blockAlignment;
        public int BlockAlignment
        {
            get { return blockAlignment; }
            set { blockAlignment = value; }
        }

        public WmaAudioEncoderConfiguration() : base(Codec.Wma) { }

        public override TrackInfo ToTrackInfo()
        {
            // The base call checks initialization and creates an AudioTrackDescriptor, so the cast
            // finds that descriptor and the alignment is written onto it.
            var trackInfo = base.ToTrackInfo();
            (trackInfo.Media as AudioTrackDescriptor).BlockAlignment = BlockAlignment;

            return trackInfo;
        }
    }
}
