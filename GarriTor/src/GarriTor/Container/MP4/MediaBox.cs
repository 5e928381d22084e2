/*
 * Represents the media box with no fields of its own. New instances get the mdia type.
 */
namespace GarriTor.Container.MP4
{
    public class MediaBox : Box
    {
        public MediaBox(Box box) : base(box)
        {
        }

        public MediaBox() : base(BoxType.mdia)
        {
        }
    }
}
