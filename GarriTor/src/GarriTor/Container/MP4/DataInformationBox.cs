/*
 * A container box with no fields of its own, readable from a parsed header or built empty.
 */
namespace GarriTor.Container.MP4
{
    public class DataInformationBox : Box
    {
        public DataInformationBox(Box box)
            : base(box)
        {
        }

        public DataInformationBox()
            : base(BoxType.dinf)
        {
        }
    }
}
