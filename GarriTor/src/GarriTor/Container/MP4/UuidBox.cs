using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Used to store the user defined boxes with the specific UUID values
    /// </summary>
    class UuidBox : Box
    {
        /// <summary>
        /// Used to store the user defined boxes with the specific UUID values
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UuidBox(Box box) : base(box)
        {
            // Consumes the remaining bytes without keeping them, so the stream lines up with the
            // end of this box.
            streamReader.ReadByteBuffer(BytesLeftInBox);
        }
    }
}
