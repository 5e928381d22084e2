/*
 * Declares a delegate type that maps a picture buffer to a given output width and height.
 */
namespace GarriTor
{
    public delegate PictureMediaBuffer TransformDelegate(PictureMediaBuffer inputBuffer, int outputWidth, int outputHeight);
}
