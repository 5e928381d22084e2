using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// An undecodable descriptor
    /// </summary>
    public class UnsupportedDescriptor : BaseDescriptor
    {
        /// <summary>
        /// An undecodable descriptor
        /// </summary>
        /// <param name="bd"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnsupportedDescriptor(BaseDescriptor bd) : base(bd) 
        {
            // Always throws, so code that builds this descriptor has to handle
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
