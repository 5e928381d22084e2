/*
 * Aperture mode dimensions box type that adds nothing to the base box.
 */
namespace GarriTor.Container.MP4
{
    public class TrackApertureModeDimensionsBox : Box
    {
        public TrackApertureModeDimensionsBox(Box box)
            : base(box)
        {
        }
    }
}
