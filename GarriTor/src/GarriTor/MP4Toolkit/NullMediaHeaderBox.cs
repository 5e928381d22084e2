/*
 * Full box for a null media header, built only from an existing box.
 */
namespace GarriTor.MP4Toolkit
{
    public class NullMediaHeaderBox : FullBox
    {
        public NullMediaHeaderBox(Box box) : base(box)
        {
        }

    }
}
