/*
 * Placeholder box type that reads nothing beyond the base box.
 */
namespace GarriTor.Container.MP4
{
    class WideAtomPlaceholderBox : Box
    {
        public WideAtomPlaceholderBox(Box box)
            : base(box)
        {
              
        }
    }
}
