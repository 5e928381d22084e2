using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Includes all of the sample table information for a track.  Available within a track.  
    /// </summary>
    public class SampleTableBox : Box
    {
        /// <summary>
        /// This constructor reads the box passed to it, presuming it to be a SampleTableBox and maps the properties of the SampleTableBox object to the corresponding bytes that were read from the input file
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SampleTableBox(Box box)
            : base(box)
        {
        }

        /// <summary>
        /// This constructor creates an empty SampleTableBox object.
        /// </summary>
        public SampleTableBox()
            : base(BoxType.stbl)
        {
        }
    }
}
