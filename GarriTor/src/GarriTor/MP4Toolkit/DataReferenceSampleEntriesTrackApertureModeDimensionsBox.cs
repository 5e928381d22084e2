using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// These values indicate the "aspect ratio" of the tracks in a movie when displayed using cleanAperture or pixelAspectRatio.
    /// They are intended to mirror the cleanAperture/pixelAspectRatio ratio information used in the ISO 14496-12 format.
    /// </summary>
    public class TrackApertureModeDimensionsBox : Box
    {
        /// <summary>
        /// Container box; its child boxes are not read here.
        /// </summary>
        public TrackApertureModeDimensionsBox(Box box)
            : base(box)
        {

        }
    }
    /// <summary>
    /// This Box is arranged precisely as the fixed point 16.16 Width and Height elements of the Track Header.
    /// It indicates the size of the picture the entity wants to display (after possibly aspect ratio scaling).
    /// </summary>
    public class TrackCleanApertureDimensionsBox : FullBox
    {
        /// <summary>
        /// Width and height are raw 16.16 fixed-point values, so 1920.0 is stored as 0x07800000.
        /// </summary>
        public UInt32 Width;
        public UInt32 Height;
        /// <summary>
        /// Reads two 32-bit values after the full-box version and flags.
        /// </summary>
        public TrackCleanApertureDimensionsBox(Box box)
            : base(box)
        {
            Width = reader.ReadUint();
            Height = reader.ReadUint();
        }
    }
    /// <summary>
    /// This Box is arranged precisely as the fixed point 16.16 Width and Height elements of the Track Header.
    /// It indicates the dimensions of the pixels of the stored encoded pixels of the image, the 'track origin' of the image.
    /// Note that this container is not a property and is not mandatory nor repeatable.However, it must not occur unless the Track Aperture Dimensions box is also present.
    /// </summary>
    public class TrackEncodedPixelsDimensionBox : FullBox
    {
        public UInt32 Width;
        public UInt32 Height;
        /// <summary>
        /// Same 16.16 layout as the clean aperture box; values are kept unconverted.
        /// </summary>
        public TrackEncodedPixelsDimensionBox(Box box)
            : base(box)
        {
            Width = reader.ReadUint();
            Height = reader.ReadUint();
        }
    }
}
