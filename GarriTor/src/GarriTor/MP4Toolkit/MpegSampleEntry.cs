/*
 * Sample entry built only from an existing box, which is handed unchanged to SampleEntry.
 */
namespace GarriTor.MP4Toolkit
{
    public class MpegSampleEntry : SampleEntry
    {
        public MpegSampleEntry(Box box) : base(box)
        {
            
        }
    }
}
