/*
 * Base for sample entries. It reads the 6 reserved bytes and the 2-byte data reference index at
 * the start of a sample entry body, and writes them back with the reserved bytes as zeros. A
 * subclass such as RtpHintSampleEntry calls base.WriteBox first and adds its own size to
 * base.ContentSize.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public abstract class SampleEntry : Box
    {
        #region Fields

        public ushort DataReferenceIndex;

        public byte[] reserved;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SampleEntry(Box box) : base(box)
        {
            // These defaults stay in place when the body is skipped below.
            DataReferenceIndex = 1;
            reserved = new byte[6];
            // Inside a QuickTime 'wave' box the format atom (such as a 12-byte 'mp4a') is no
            // sample entry; its body is passed over.
            if (Parent is DecompressionParamBox)
            {
                Skip();
                return;
            }
            reserved = streamReader.ReadByteBuffer(reserved.Length);
            DataReferenceIndex = streamReader.ReadUShort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SampleEntry(BoxType boxtype) : base(boxtype)
        {
            DataReferenceIndex = 1;
            reserved = new byte[6];
        }

        #endregion

        #region Properties

        public override long ContentSize
        {
            // Six reserved bytes plus the 2-byte index.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 2 + 6; }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            // The reserved bytes are written as zeros, whatever was read into reserved.
            streamWriter.FillBytes(6, 0);
            streamWriter.WriteUShort(DataReferenceIndex);
        }

        #endregion
    }
}
