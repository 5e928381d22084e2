/*
 * Reads a duration from a full box and turns it into a TimeSpan, using the timescale of the movie
 * header it finds.
 */
using System;

namespace GarriTor.MP4Toolkit
{
    public class MovieExtendsHeaderBox : FullBox
    {
        public TimeSpan Duration;

        public MovieExtendsHeaderBox(Box box)
            : base(box)
        {
            MovieHeader = FindParentOrChild<MovieHeaderBox>();

            // Version 1 stores the duration in 64 bits; any other version stores it in 32.
            if (Version == 1)
            {
                Duration = Utility.TimeSpanFromUint64(reader.ReadUint64(), MovieHeader.TimeScale);
            }
            else
            {
                Duration = Utility.TimeSpanFromUint(reader.ReadUint(), MovieHeader.TimeScale);
            }
        }
    }
}
