using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Time code sample entry; on write it emits only the box header, since ContentSize is zero.
    /// </summary>
    class TimeCodeSampleDescription : Box
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private int FrameDuration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private byte FramesPerSecond;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private int TimeScale;

        public TimeCodeSampleDescription(Box box)
            : base(box)
        {
            // Layout after the header: two reserved ints, time scale, frame duration, one
            // frames-per-second byte, then three bytes that are read and skipped.
            streamReader.ReadInt32();// reserved
            streamReader.ReadInt32();// reserved
            TimeScale = streamReader.ReadInt32();
            FrameDuration = streamReader.ReadInt32();
            FramesPerSecond = streamReader.ReadByte();
            streamReader.ReadUnsignedInt24();
        }

        /// <summary>
        /// Builds an empty entry for writing.
        /// </summary>
        public TimeCodeSampleDescription()
            : base(BoxType.tmcd)
        {
        }

        #region Overrides

        public override long ContentSize
        {
            get { return 0; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
        }

        #endregion
    }

}
