using System;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// The Sequence Offset Box is used in a StreamDescriptionBox to indicate a difference between the logical sequence numbers of the samples, and the number stored in the file.  
    /// For example, this description could indicate that the logical sequence numbers are (0,1,2…), but the samples are stored with numbers from 111… upwards. 
    /// </summary>
    /// <remarks>This box should occur first within any SampleTableBox  if it occurs at all.</remarks>
    public class SequenceOffset : Box
    {
        /// <summary>
        /// The number of samples which must be added to the number stored in the file, to produce the logical sequence number. 
        /// </summary>
        public UInt32 Offset;
        /// <summary>
        /// This constructor reads the byte stream data from the Box passed to it, presuming it to be a SequenceOffset and maps the properties of the SequenceOffset object to the corresponding bytes that were read from the input file
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SequenceOffset(Box box)
            : base(box)
        {
            ReadDebugData();
            // The payload is a single 32-bit value. There is no version or flags, since this
            // derives from Box rather than FullBox. The logical number is the stored number plus
            // Offset, so stored 5 with Offset 10 gives 15.
            Offset = reader.ReadUint();
            VerifyDebugData();
        }

        /// <summary>
        /// This method is used by the WriteBox() method to write the data stored in the SequenceOffset to an output file.    
        /// </summary>
        /// <param name="hostWriter">The output stream</param>
        /// <returns>The written SequenceOffsetBox object to the outputstream</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            // The write mirrors the read: one uint, placed before the data taken from hostWriter,
            // with the header added by the base class.
            writer.WriteUint(Offset);
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
    }
}
