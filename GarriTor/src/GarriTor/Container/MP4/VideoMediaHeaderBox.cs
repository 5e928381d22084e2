using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Returns the general presentation information for video media
    /// </summary>
    public class VideoMediaHeaderBox : FullBox
    {
        /// <summary>
        /// Returns the general presentation information for video media
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoMediaHeaderBox(Box box) : base(box)
        {
            // The array is allocated first because its length (3) decides how many colour values
            // are read.
            OpColor = new ushort[3];
            GraphicsMode = streamReader.ReadUShort();
            OpColor = streamReader.ReadUShortBuffer(OpColor.Length);
        }
        /// <summary>
        /// Creates new <see cref="VideoMediaHeaderBox"/>
        /// </summary>
        /// <param name="Version">Version of the box</param>
        /// <param name="Flags">Flags to set</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoMediaHeaderBox(byte Version, uint Flags):base(BoxType.vmhd,Version,Flags)
        {
            // WriteBox writes every element of OpColor, so a new box gets three zero values
            // instead of none.
            OpColor = new ushort[3];
        }

        /// <summary>
        /// A composition mode for this video track.
        /// Copy over the existing image (value = 0)==>Normal
        /// Other modes may use the value specified by <see cref="OpColor"/>.
        /// </summary>
        public ushort GraphicsMode;
        /// <summary>
        /// Gets 3 values [ red, green, blue ] for use with the graphics modes
        /// </summary>
        public ushort[] OpColor;

        /// <summary>
        /// Gets the size of the box (without the header)
        /// </summary>
        public override long ContentSize
        {
            // 2 bytes for GraphicsMode plus 2 per colour value, i.e. 8 bytes with the usual three.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 2 + (OpColor != null ? OpColor.Length * 2 : 0);
        }
        
        /// <summary>
        /// Writes all the data to the box
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            // The base class writes first. The field order below must match the reading
            // constructor.
            base.WriteBox();
            streamWriter.WriteUShort(GraphicsMode);
            streamWriter.WriteUShortBuffer(OpColor);
        }
    }
}
