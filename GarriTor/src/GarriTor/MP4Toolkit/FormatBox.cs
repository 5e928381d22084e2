/*
 * Reads a 32-bit four-character code and uses its text as this box's label.
 */
namespace GarriTor.MP4Toolkit
{
    public class FormatBox : Box
    {
        public FormatBox(Box box)
            : base(box)
        {
            uint Format = this.reader.ReadUint();
            this.label = Utility.CreateStringFromTypeValue(Format);
        }
    }
}
