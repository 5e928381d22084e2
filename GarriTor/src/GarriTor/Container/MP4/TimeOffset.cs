/*
 * Reads and writes a plain box whose body is one unsigned 32-bit Offset. Unlike SequenceOffset, it
 * reads without the ReadDebugData and VerifyDebugData calls. ContentSize reports the 4 bytes that
 * WriteBox appends after the base header.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class TimeOffset : Box
    {
        public uint Offset;

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeOffset(Box box)
            : base(box)
        {
            Offset = streamReader.ReadUnsignedInt32();
        }
        #endregion
        public override long ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 4L;
            }
        }

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(Offset);
        }
	#endregion
    }
}
