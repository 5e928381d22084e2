using System;

namespace GarriTor.Container.MP4
{
    /// <summary>mehd: the duration of the whole fragmented movie, in the movie header's time scale.</summary>
    public class MovieExtendsHeaderBox : FullBox
    {
        public TimeSpan Duration;

        public MovieExtendsHeaderBox()
            : base(BoxType.mehd, 1, 0)
        {
        }

        public MovieExtendsHeaderBox(Box box)
            : base(box)
        {
            var timeScale = MovieTimeScale;
            Duration = Version == 1
                ? Utility.ConvertUnsignedInt64ToTimeSpan(streamReader.ReadUnsignedInt64(), timeScale)
                : Utility.ConvertUnsignedInt32ToTimeSpan(streamReader.ReadUnsignedInt32(), timeScale);
        }

        private uint MovieTimeScale
        {
            get
            {
                var moov = FindParent<MovieBox>();
                var mvhd = moov?.FindChild<MovieHeaderBox>();
                return mvhd != null && mvhd.TimeScale != 0 ? mvhd.TimeScale : 1000;
            }
        }

        public override long ContentSize
        {
            get { return Version == 1 ? 8 : 4; }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            var duration = Utility.ConverTimeSpanToUnsignedInt64(Duration, MovieTimeScale);
            if (Version == 1)
                streamWriter.WriteUnsignedInt64(duration);
            else
                streamWriter.WriteUnsignedInt32((uint)duration);
        }
    }
}
