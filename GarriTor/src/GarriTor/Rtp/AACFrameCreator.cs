/*
 * Produces RTP frames for AAC audio by handing packetisation to an AacAccessUnitTool set up from
 * the base FrameCreator settings. The constructor copies the payload type, clock, SSRC, MTU and
 * the randomly chosen starting sequence number into the tool, and keeps the starting timestamp.
 * After each frame, CreateFrame copies the timestamp and sequence number back so the base
 * properties follow the tool.
 */
using GarriTor.Encoder;
using GarriTor.Helpers;
using GarriTor.Rtp;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtp
{
    public class AacFrameCreator : FrameCreator
    {
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AacAccessUnitTool aacUnitTool;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int initialTimestamp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AacFrameCreator(int mtuSize, int ssrc, double clockResolution, int payloadType) :
            base(mtuSize, ssrc, clockResolution, payloadType)
        {
            aacUnitTool = new AacAccessUnitTool();
            aacUnitTool.NetworkConfiguration.Payloadtype = payloadType;
            aacUnitTool.NetworkConfiguration.ReferenceClock = clockResolution;
            aacUnitTool.NetworkConfiguration.Ssrc = ssrc;
            aacUnitTool.DontRetain = true;
            aacUnitTool.MaxPacketSize = mtuSize;
            aacUnitTool.NetworkConfiguration.SequenceNumber = SequenceNumber;
            initialTimestamp = Timestamp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RtpFrame CreateFrame(MediaBuffer<byte> inputData)
        {
            // Every call passes the timestamp captured in the constructor, not the current
            // Timestamp; a null result leaves both properties unchanged.
            var result = aacUnitTool.CreateAuRtpFrame(inputData, initialTimestamp);
            if (result != null)
            {
                Timestamp = result.Timestamp;
                SequenceNumber = aacUnitTool.NetworkConfiguration.SequenceNumber;
            }
            return result;
        }
    }
}
