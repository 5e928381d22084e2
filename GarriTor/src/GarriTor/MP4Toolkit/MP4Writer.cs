using System;
using System.IO;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// MP4Toolkit برای تولید فایل مالتی مدیا بر اساس استانداردهای  Mp4 از کتابخانه در این کلاس
    /// </summary>
    public class MP4Writer : IWriter, IDisposable
    {
        /// <summary>
        /// مشخصات نویسنده فایل مالتی مدیا
        /// </summary>
        public MP4WriterConfiguration Configuration = new MP4WriterConfiguration();

        MP4StreamWriter StreamWriter;
        /// <summary>
        /// -1 means the header has not been written yet. Otherwise it holds the offset of the media
        /// data box, whose size field is filled in on close.
        /// </summary>
        long MediaDataLocation = -1;
        RootBox MP4RootBox;
        FileTypeBox FileTypeBox;
        bool compatibilityMode = false;
        bool closed = false;

        /// <summary>
        /// تولید یک نویسنده جدید
        /// </summary>
        public MP4Writer()
        {
            FileTypeBox = new FileTypeBox();
            MP4RootBox = new RootBox();
        }

        /// <summary>
        /// اضافه کردن یک کانال ویدئویی یا صوتی به فایل مالتی مدیا
        /// </summary>
        /// <param name="track">تنظیمات و مشخصات کانال</param>
        public TrackInfo AddTrack(TrackInfo track)
        {
            TrackBox trackBox;
            // The track number is copied into the caller's TrackInfo before the box is built, so
            // it is set even when null is returned.
            MP4Track newTrack = MP4RootBox.CreateTrack();
            track.TrackNumber = newTrack.TrackNumber;
            if ((trackBox = newTrack.CreateTrack(track, Configuration)) == null)
                return null;

            MP4RootBox.AddTrackToMovie(trackBox);

            return track;
        }

        public bool CompatibilityMode
        {
            get => compatibilityMode;
            set => compatibilityMode = value;
        }
        public void EndTrack(TrackInfo track)
        { }

        /// <summary>
        /// بستن فایل ایجاد شده
        /// </summary>
        public void Close()
        {
            if (closed)
                return;
            closed = true;
            // Remaining samples must be committed before finalizing, so the movie data covers
            // every sample.
            Exporter();
            MP4RootBox.FinalizeMovie(StreamWriter);
            StreamWriter.Close();
        }

        /// <summary>
        /// آغاز به ایجاد یک فایل جدید بر اساس آدرس فایل
        /// </summary>
        /// <returns>
        /// عملیات موفقیت آمیز بود .بازگشت  
        /// </returns>
        public bool Init(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return false;

            // FileMode.Create replaces any existing file at this path.
            FileStream fileStream = new FileStream(filename, FileMode.Create);
            return this.Init(fileStream);
        }
        /// <summary>
        /// آغاز به ایجاد یک فایل جدید بر اساس یک فضای قابل نوشتن
        /// </summary>
        public bool Init(Stream stream)
        {
            StreamWriter = new MP4StreamWriter(stream);
            return true;
        }

        /// <summary>
        /// نوشتن اطلاعات در فایل
        /// </summary>
        /// <param name="track">مشخصات و تنظیمات کانال</param>
        /// <param name="buffer">اطلاعات</param>
        /// <param name="isKeyFrame">نوع اطلاعات تصویری</param>
        /// <returns>
        /// عملیات موفقیت آمیز بود .بازگشت 
        /// </returns>
        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> buffer, bool isKeyFrame)
        {
            // The header is written lazily on the first sample, so the brands can still be set
            // after Init.
            if (MediaDataLocation == -1)
                Importer();
            (MP4RootBox.GetTrack(track.TrackNumber) as MP4Track).WriteSample(StreamWriter, buffer, isKeyFrame);
            return true;
        }

        /// function to write a frame to file that does not have key frame
        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> buffer)
        {
            return WriteTrack(track, buffer, false);
        }

        /// نوشتن هدر فایل
        void Importer()
        {
            Box box;
            FileTypeBox.Major_Brand = Configuration.MajorBrand;
            FileTypeBox.Compatible_Brands = Configuration.CompatibleBrands;
            StreamWriter.ReadFrom(FileTypeBox.WriteBox(null));
            // Records where the media data box header starts, so its size can be overwritten
            // later.
            MediaDataLocation = StreamWriter.stream.Position;
            box = new MediaDataBox();
            StreamWriter.ReadFrom(box.WriteBox(null));
        }

        /// بستن فایل
        void Exporter()
        {
            long positionOfMediaData;
            uint mediaDataSize;
            if (MediaDataLocation == -1)
                Importer();
            // Committing first makes the stream length include every sample before the media data
            // size is measured.
            foreach (MP4Track track in MP4RootBox.Tracks)
                track.CommitRemainingSamples(StreamWriter);


            positionOfMediaData = StreamWriter.stream.Position;
            // The size runs from the media data header to the end of the stream. For example, a
            // header at offset 24 and a stream length of 1024 give 1000.
            mediaDataSize = (uint)StreamWriter.stream.Length - ((uint)MediaDataLocation);
            StreamWriter.stream.Position = MediaDataLocation;
            StreamWriter.WriteUint(mediaDataSize);
            // Restores the end position so the movie written by FinalizeMovie follows the samples.
            StreamWriter.stream.Position = positionOfMediaData;
        }

        /// <summary>
        /// تابع نابودی شئ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// تابع نابودی شئ
        /// </summary>
        ~MP4Writer()
        {
            // Only explicit disposal closes the file. The finalizer does not write anything.
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }
    }
}
