/*
 * Reads and writes the smhd box body: a 16-bit Balance followed by a 16-bit reserved field, 4
 * bytes in all. WriteBox always writes 0 for the reserved field, so a value read into reserved is
 * not written back out.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SoundMediaHeaderBox : FullBox
    {
		public ushort Balance;
		public ushort reserved;
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoundMediaHeaderBox(Box box)
            : base(box)
        {
            ReadDebugData();
            Balance = streamReader.ReadUShort();
            reserved = streamReader.ReadUShort();
            VerifyDebugData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoundMediaHeaderBox(byte Version)
            : base( BoxType.smhd, Version, 0 )
        {
        }
        #endregion
        public override long ContentSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				return 4L;
			}
		}

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUShort(Balance);
            streamWriter.WriteUShort(0);
        }
		#endregion
	}
}
