/*
 * Keeps everything after the version and flags of an initial object descriptor box as raw bytes.
 * It writes them back unchanged, so size and content match what was read.
 */
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.MP4
{
    public class InitialObjectDescriptorBox : FullBox
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte[] Data;

        public InitialObjectDescriptorBox(Box box) : base(box)
        {
            Data = streamReader.ReadByteBuffer(BytesLeftInBox);
        }

        public override long ContentSize { get { return Data?.Length ?? 0; } }

        protected override void WriteBox()
        {
            base.WriteBox();

            if (Data != null)
                streamWriter.WriteByteBuffer(Data);
        }
    }
}
