/*
 * Wraps an existing box as an edit box without reading any further fields.
 */
namespace GarriTor.MP4Toolkit
{
    public class EditBox : Box
    {
        public EditBox(Box box)
            : base(box)
        {
        }
    }
}
