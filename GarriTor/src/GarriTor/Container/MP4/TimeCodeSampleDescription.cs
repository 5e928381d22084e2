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
            // Layout after the header (26 bytes): six reserved bytes and the data reference index,
            // a reserved int, flags, time scale, frame duration, one number-of-frames byte, then
            // one reserved byte.
            streamReader.ReadInt32();// reserved
            streamReader.ReadInt32();// reserved, data reference index
            streamReader.ReadInt32();// reserved
            streamReader.ReadInt32();// flags
            TimeScale = streamReader.ReadInt32();
            FrameDuration = streamReader.ReadInt32();
            FramesPerSecond = streamReader.ReadByte();
            streamReader.ReadByte();// reserved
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
