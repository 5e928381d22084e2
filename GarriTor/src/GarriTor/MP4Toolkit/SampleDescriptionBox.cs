using System;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Contains the SampleDescriptionBox object, which is only available from within an MP4File
    /// </summary>
    public class SampleDescriptionBox : FullBox
    {
        /// <summary>
        /// This constructor reads the byte stream data from the Box passed to it, presuming it to be a SampleDescriptionBox and maps the properties of the SampleDescriptionBox object to the corresponding bytes that were read from the input file
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SampleDescriptionBox(Box box)
            : base(box)
        {
            // Entry count. Each entry is parsed as a child box, and its kind follows the track's
            // handler type.
            var sampleCount = reader.ReadUint();
            var media = this.FindParentOrChild<HandlerReferenceBox>();
            for (int i = 1; i <= sampleCount; i++)
            {
                // Entries under any other handler type are not read from the stream.
                switch ((media as HandlerReferenceBox).HandlerType)
                {
                    case HandlerType.Video:
                        ReadSampleEntry_vide();
                        break;
                    case HandlerType.Sound:
                        ReadSampleEntry_soun();
                        break;
                    case HandlerType.Hint:
                        ReadSampleEntry_hint();
                        break;
                    case HandlerType.Alias:
                        ReadSampleEntry_alis();
                        break;
                    case HandlerType.Text:
                        ReadSampleEntry_text();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This constructor creates an empty SampleDescriptionBox object.
        /// </summary>
        public SampleDescriptionBox()
            : base(BoxType.stsd, 0, 0)
        {
        }

        /// <summary>
        /// This method is used by the WriteBox() method to write the data stored in the SampleDescriptionBox to an output file.    
        /// </summary>
        /// <param name="hostWriter">The output stream</param>
        /// <returns>The written SampleDescriptionBox object to the outputstream</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            // The count is taken from the children list, so it matches the entries actually held,
            // whatever count was read in.
            writer.WriteUint((uint)children.Count);

            // The entry count must come before the data taken from hostWriter, and the base class
            // then adds the box header.
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }


        /// <summary>
        /// Reads the next box at the current reader position as a sample entry, turns it into its
        /// typed box, adds it to children and parses it. It always returns true.
        /// </summary>
        internal bool ParseChildBoxes()
        {
            Box sampleEntry = new Box(reader);
            Utility.CreateCharFromTypeValue(sampleEntry.ValueType);
            // The parent is set before the typed box is built, so the new entry can reach its
            // containing boxes.
            sampleEntry.parentBox = this;
            Box realSampleEntry = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(sampleEntry), sampleEntry);
            children.Add(realSampleEntry);
            realSampleEntry.Parse();
            return true;
        }

        private bool ReadSampleEntry_vide()
        {
            return ParseChildBoxes();
        }

        private bool ReadSampleEntry_soun()
        {
            return ParseChildBoxes();
        }

        private bool ReadSampleEntry_hint()
        {
            return ParseChildBoxes();
        }

        private bool ReadSampleEntry_alis()
        {
            return ParseChildBoxes();
        }

        private bool ReadSampleEntry_text()
        {
            return ParseChildBoxes();
        }
    }
}
