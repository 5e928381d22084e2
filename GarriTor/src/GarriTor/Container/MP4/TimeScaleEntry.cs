/*
 * Reads and writes a plain box whose whole body is an unsigned 32-bit TimeScale, read straight
 * after the base box without debug-data checks. ContentSize reports those 4 bytes, and WriteBox
 * appends the value after the base header.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class TimeScaleEntry : Box
    {
        public uint TimeScale;

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeScaleEntry(Box box)
            : base(box)
        {
            TimeScale = streamReader.ReadUnsignedInt32();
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
            streamWriter.WriteUnsignedInt32(TimeScale);
        }
        #endregion
    }
}
