using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// A box type that is not supported by this library.
    /// Creating it throws a <see cref="NotSupportedException"/> naming the box type.
    /// </summary>
    public class UnsupportedBox : Box
    {
        /// <summary>
        /// A box type that is not supported by this library.
        /// Creating it throws a <see cref="NotSupportedException"/> naming the box type.
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnsupportedBox(Box box) : base(box)
        {
            // Because the constructor always throws, no instance ever exists. The caller gets the
            // exception with the box type in its message.
            throw new NotSupportedException("This box is not supported -" + Utility.CreateStringFromTypeValue(BoxValueType));
        }
    }
}
