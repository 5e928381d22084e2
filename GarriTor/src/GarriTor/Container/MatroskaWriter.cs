/*
 * Exposes Matroska writing over a file or stream by wiring a BinaryWriter and EbmlWriter to a
 * MatroskaBaseWriter, and forwards track registration and buffer writes to it. Init must be called
 * before writing. Close or Dispose then commits through the base writer and closes the EBML
 * writer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace GarriTor.Container
{
    public class MatroskaWriter : IWriter, IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        readonly MatroskaBaseWriter baseWriter;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        BinaryWriter binaryWriter;

        /// <summary>
        /// The constructor hands this same instance to the base writer; assigning a new object to
        /// this field later does not reach it.
        /// </summary>
        public MatroskaWriterConfiguration Configuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Stream stream;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EbmlWriter writer;

        public MatroskaWriter()
        {
            baseWriter = new MatroskaBaseWriter();
            Configuration = new MatroskaWriterConfiguration();
            baseWriter.SetConfiguration(Configuration);
            DelegateInvocation.Invoke();
        }

        public TrackInfo AddTrack(TrackInfo track)
        {
            // A null track is not forwarded and yields null.
            return track != null
                ? baseWriter.AddTrack(track)
                : null;
        }

        public void EndTrack(TrackInfo track)
        {
        }

        public bool Init(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            // FileMode.Create truncates an existing file of that name.
            stream = new FileStream(filename, FileMode.Create);
            return Init(stream);
        }

        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> inputBuffer)
        {
            return baseWriter.WriteTrack(track, inputBuffer);
        }

        /// <summary>
        /// Dispose commits too; disposing a writer that was never initialized does nothing.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        ///     Initialize the output stream
        /// </summary>
        public bool Init(Stream stream)
        {
            this.stream = stream;
            binaryWriter = new BinaryWriter(stream);
            writer = new EbmlWriter(binaryWriter);
            baseWriter.Init(writer);
            return true;
        }

        /// <summary>
        ///     Close the writer and commit everything.
        /// </summary>
        public void Close()
        {
            // writer is set only by Init(Stream), so the commit is skipped when Init never ran or
            // the filename was empty.
            if (writer == null)
            {
                return;
            }

            // Commit must come before closing the writer, since it still writes the segment data
            // through it.
            baseWriter.Commit(writer);
            writer.Close();
        }
    }
}
