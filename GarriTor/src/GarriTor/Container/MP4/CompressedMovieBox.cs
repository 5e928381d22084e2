/*
 * Compressed movie box type that adds nothing to what the base box reads.
 */
namespace GarriTor.Container.MP4
{
    public class CompressedMovieBox : Box
    {
        public CompressedMovieBox(Box box)
            : base(box)
        {
        }
    }
}
