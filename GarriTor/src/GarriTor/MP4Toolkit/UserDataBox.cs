using System.Linq;
using GarriTor.Rtsp;
using GarriTor.Sdp;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// User Data Box
    /// </summary>
    public class UserDataBox: Box
    {
        /// <summary>
        /// a new instance of the UserDataBox class
        /// </summary>
        /// <param name="box">The box to read from.</param>
        public UserDataBox(Box box)
            :
            base(box)
        {
            //-- skip this because it is unsupported box.
            box.Skip();
        }
    }
}
