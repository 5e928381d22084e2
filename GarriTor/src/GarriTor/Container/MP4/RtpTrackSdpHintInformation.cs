/*
 * Holds an SDP text that is read from the box body as zero-terminated UTF-8 and written back the
 * same way.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace GarriTor.Container.MP4
{
    class RtpTrackSdpHintInformation : Box
    {
        public string Sdp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpTrackSdpHintInformation(Box box) : base(box)
        {
            ReadDebugData();        
            // The body length, excluding the header, is the upper limit of the read.
            this.Sdp = streamReader.ReadZeroTerminatedUTF8Safe((int)SizeExcludingHeader);

            VerifyDebugData();
        }

        public override long ContentSize
        {
            // The UTF-8 byte count plus one for the terminating zero, so "v=0" gives 4.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Encoding.UTF8.GetBytes(this.Sdp).Length + 1; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteStringUTF8ZeroTerminated(this.Sdp);
        }
    }
}
