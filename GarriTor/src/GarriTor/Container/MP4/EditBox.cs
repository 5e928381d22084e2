/*
 * A container box with no fields of its own, built only from a parsed header.
 */
namespace GarriTor.Container.MP4
{
    public class EditBox : Box
    {
        public EditBox(Box box)
            : base(box)
        {
        }
    }
}
