/*
 * Termination box type that reads nothing beyond the base box.
 */
namespace GarriTor.Container.MP4
{
    public class TerminationBox : Box
    {
        public TerminationBox(Box box)
            : base(box)
        {
            // nothing to do.
        }
    }
}
