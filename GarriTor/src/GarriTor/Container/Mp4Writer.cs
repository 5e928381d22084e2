/*
 * Writes tracks into an MP4 (ISO base media) file in one of two layouts: a single mdat followed by
 * the movie box, or a fragmented file. AddTrack registers tracks and builds the RootBox from
 * Configuration on its first call. Init then binds an MP4StreamWriter to the output; in fragmented
 * mode it also writes ftyp and the movie header at once, so tracks must be added before Init.
 * WriteTrack sends each sample to the RootBox track whose number matches the TrackInfo's
 * TrackNumber. Close finishes the file: in plain mode it commits buffered samples, patches the
 * mdat size and appends the movie box; in fragmented mode the RootBox finishes the fragments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using GarriTor.Container.MP4;
using GarriTor.Helpers;

namespace GarriTor.Container
{
    public sealed class Mp4Writer : IWriter, IDisposable
    {
        /// <summary>
        /// Used in both modes; its brands are copied from Configuration just before it is written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly FileTypeBox ftyp;

        /// <summary>
        /// UseFragments chooses the layout and is read at Init, WriteTrack and Close; the RootBox
        /// is created from this object on the first AddTrack call.
        /// </summary>
        public MP4WriterConfiguration Configuration;

        /// <summary>
        /// Stream offset of the mdat header in plain mode, or -1 while no mdat has been written;
        /// FinalizeMdat uses it to decide whether to write ftyp and whether to patch the size.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long mdatPosition;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RootBox rootBox;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Stream stream;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private MP4StreamWriter writer;

        /// <summary>
        /// Guards AddTrack only; the write and close paths take no lock.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object lockObject;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isInitialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Mp4Writer()
        {
            ftyp = new FileTypeBox();

            Configuration = new MP4WriterConfiguration();

            mdatPosition = -1;
            lockObject = new object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackInfo AddTrack(TrackInfo track)
        {
            //У нас сейчас нет поддержки HINT-треков
            if (track.MediaContentType == MediaContentType.Hint)
            {
                return null;
            }

            lock (lockObject)
            {
                Precondition.Evaluate(track?.Media != null, "Параметр track должен иметь тип, унаследованный от TrackDescriptor");

                if (rootBox == null)
                {
                    rootBox = new RootBox(Configuration);
                }


                // Reserves the next track in the RootBox, together with its track number.
                var mp4Track = rootBox.CreateNewTrack();

                if (track != null)
                {
                    // The caller's object is left unchanged; the returned copy carries the
                    // assigned TrackNumber, which WriteTrack uses to find the track, so that copy
                    // is what must be passed on.
                    var mp4Info = track.ShallowCopy();
                    mp4Info.TrackNumber = mp4Track.TrackNumber;

                    // Each track starts from a fresh running configuration before CreateTrack
                    // reads Configuration.
                    Configuration.runningConfiguration = new Mp4FragmentRunningConfiguration();

                    TrackBox trackBox = mp4Track.CreateTrack(mp4Info, Configuration);

                    if (trackBox == null)
                    {
                        // The track is then not added to the movie, although mp4Track was already
                        // created.
                        return null;
                    }

                    rootBox.AddTrackToMovie(trackBox);

                    return mp4Info;
                }

                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndTrack(TrackInfo track)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            // FileMode.Create creates the file or truncates an existing one.
            stream = new FileStream(filename, FileMode.Create);
            return Init(stream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Init(Stream outputStream)
        {
            stream = outputStream;

            writer = new MP4StreamWriter(outputStream);

            // In fragmented mode ftyp and the initial movie box are written now, before any
            // samples; rootBox is set only by AddTrack, so at least one track must exist before
            // this call.
            if (Configuration.UseFragments)
            {
                ftyp.Major_Brand = Configuration.MajorBrand;
                ftyp.Compatible_Brands = Configuration.CompatibleBrands;

                ftyp.WriteInto(writer);

                rootBox.FinalizeMovie(writer, Configuration);
            }

            isInitialized = true;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> buffer)
        {
            if (writer == null)
            {
                // Reached when called before Init, or after Close has cleared the writer.
                throw new NullReferenceException("Mp4Writer::WriteTrack::IsNotInitialized");
            }

            if (track == null)
            {
                return false;
            }

            // In plain mode the first sample triggers writing ftyp and the mdat header, so every
            // sample byte follows that header.
            if (!Configuration.UseFragments && (mdatPosition == -1))
            {
                WriteMdat();
            }

            var mp4Track = rootBox.GetTrack(track.TrackNumber);
            Precondition.Evaluate(mp4Track != null, "mp4Track is null, track was not added to the container");

            if (mp4Track == null)
            {
            }
            else
            {
                mp4Track.WriteSample(writer, buffer);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            if (!isInitialized)
            {
                return;
            }

            if (rootBox != null)
            {
                // The mdat size is measured up to the current position, so it must be patched
                // before FinalizeMovie appends the movie box after the media data.
                if (!Configuration.UseFragments)
                {
                    FinalizeMdat();
                    rootBox.FinalizeMovie(writer, Configuration);
                }
                else
                {
                    rootBox.FinalizeFragmentedTrack(writer);
                }
            }

            writer.Close();
            // With the writer cleared, later WriteTrack calls throw; with isInitialized false, a
            // second Close returns at once.
            writer = null;

            isInitialized = false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteMdat()
        {
            WriteFtype();

            // Recorded before the header is written, so it points at the box's leading size field.
            mdatPosition = writer.stream.Position;
            
            var mdat = new MediaDataBox();
            mdat.WriteInto(writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFtype()
        {
            ftyp.Major_Brand = Configuration.MajorBrand;
            ftyp.Compatible_Brands = Configuration.CompatibleBrands;

            ftyp.WriteInto(writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FinalizeMdat()
        {
            // No sample was ever written, so the file still lacks its ftyp; no mdat is written in
            // that case.
            if (mdatPosition == -1)
            {
                WriteFtype();
            }

            foreach (var track in rootBox.Tracks)
            {
                //Flush out all remaining samples
                track.CommitRemainingSamples(writer);
            }

            // Example: mdat header at offset 32 and the stream at 1032 after the last sample gives
            // size 1000. That value overwrites the first four bytes of the mdat header, which in
            // ISO BMFF hold the box size, and the position is then restored for the movie box.
            if (mdatPosition > 0)
            {
                var offsetOld = writer.stream.Position;
                var size = writer.stream.Position - mdatPosition;

                writer.stream.Position = mdatPosition;

                writer.WriteUnsignedInt32((uint)size);

                writer.stream.Position = offsetOld;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~Mp4Writer()
        {
            // With disposing false nothing is done, so the file is finished only through Dispose
            // or Close.
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }
    }
}
