/*
 * Keeps the bytes of a free-space box exactly as read and writes them back unchanged. A null Data
 * counts as zero bytes.
 */
namespace GarriTor.Container.MP4
{
    internal class FreeSpaceBox : Box
    {
        public byte[] Data;

        public FreeSpaceBox(Box box) : base(box)
        {
            Data = streamReader.ReadByteBuffer(SizeExcludingHeader);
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
