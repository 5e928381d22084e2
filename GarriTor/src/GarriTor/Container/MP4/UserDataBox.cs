using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Gets the user data description.
    /// </summary>
    public class UserDataBox : Box
    {
        /// <summary>
        /// Gets the user data description.
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserDataBox(Box box) : base(box)
        {
        }
    }
}
