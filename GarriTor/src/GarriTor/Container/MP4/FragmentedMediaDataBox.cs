/*
 * Loads the whole payload of a media data box into memory. Data stays null when the box is created
 * with the parameterless constructor.
 */
using System.Drawing.Imaging;


namespace GarriTor.Container.MP4
{
    public class FragmentedMediaDataBox : Box
    {
        public byte[] Data;

        public FragmentedMediaDataBox() : base(BoxType.mdat)
        {

        }


        public FragmentedMediaDataBox(Box box) : base(box)
        {
            Data = streamReader.ReadByteBuffer(SizeExcludingHeader);
        }
    }
}
