/*
 * Writes a single PCM track as a WAVE file. AddTrack has to come first, because Init needs a track
 * and builds the header from it. Init then writes the RIFF and WAVE tags, a 16-byte format chunk
 * and a data chunk header, leaves zero placeholders for the two sizes and records where they are.
 * WriteTrack appends raw bytes and counts them, and FinalizeFile, reached through EndTrack or
 * Dispose, seeks back once to patch in both sizes.
 */
namespace GarriTor.Container
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Adaptive.Common;
    using Helpers;

    // https://source.chromium.org/chromium/chromium/src/+/master:media/muxers/wav_muxer.cc;l=25
    // https://docs.microsoft.com/en-us/windows/win32/api/mmreg/ns-mmreg-waveformatex
    public class WaveWriter : IWriter, IDisposable
    {
        #region Private   --------------------------------------------------------
        /// <summary>
        /// AddTrack lets this list hold at most one track.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo> tracks;

        /// <summary>
        /// Offset of the data size placeholder, recorded in InitializeFile and overwritten in
        /// FinalizeFile.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long dataChunkSizeOffset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isFinalized;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ownsStream;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Stream stream;

        /// <summary>
        /// Running total of payload bytes, which becomes the data chunk size.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long totalBytesWritten;

        /// <summary>
        /// Offset of the RIFF size placeholder that follows the RIFF tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long totalFileSizeOffset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BinaryWriter writer;
        #endregion


        #region Public  ------------------------------------------------------------
        public WaveWriter()
        {
            tracks = new List<TrackInfo>();
        }

        #region IWriter

        public TrackInfo AddTrack(TrackInfo track)
        {
            // A second track or a codec other than PCM fails these preconditions.
            Precondition.Evaluate(tracks.Count == 0, Resx.OnlyOnlyTrackIsSupported);
            Precondition.Evaluate(track.Codec == Codec.Pcm, Resx.OnlyPcmIsSupported);
            tracks.Add(track);
            return track; // WAV has only a sigle track
        }

        public void EndTrack(TrackInfo track)
        {
            // The end of any track finalizes the file, which matches the single track allowed.
            FinalizeFile(); // finalize the file after the last track is closed
        }

        public bool Init(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }
            // FileMode.Create replaces any existing file at that path.
            stream = new FileStream(filename, FileMode.Create);
            ownsStream = true;
            return Init(stream);
        }

        public bool Init(Stream inputStream)
        {
            // The header's format comes from the first track, so AddTrack must be called before
            // Init.
            Precondition.Evaluate(tracks.Count > 0, Resx.XWriterHasNoTracksYet);
            stream = inputStream;
            InitializeFile();
            return true;
        }

        public bool WriteTrack(TrackInfo track, MediaBuffer<byte> inputBuffer)
        {
            if (inputBuffer == null)
            {
                return false;
            }
            // The track argument is not consulted; every byte goes into the one data chunk.
            totalBytesWritten += inputBuffer.Buffer.Count;
            writer.Write(inputBuffer.Buffer.Array, inputBuffer.Buffer.Offset, inputBuffer.Buffer.Count);
            return true;
        }
        #endregion

        public void Dispose()
        {
            // Finalizing happens through EndTrack, so when no track was added the size
            // placeholders stay zero.
            foreach (var track in tracks)
            {
                EndTrack(track);
            }
            if (ownsStream)
            {
                stream.Dispose();
            }
        }
        #endregion


        #region PInternal ---------------------------------------------------

        private void FinalizeFile()
        {
            if (isFinalized)
            {
                return; // finalize only once
            }

            isFinalized = true;
            // Moves back to the placeholder recorded just after the RIFF tag.
            writer.BaseStream.Position = totalFileSizeOffset;
            // This field receives the stream length less the 8 bytes of "RIFF" and this size.
            writer.Write((uint) writer.BaseStream.Length - 8);
            writer.BaseStream.Position = dataChunkSizeOffset;
            // The data size is the number of bytes passed to WriteTrack, written as a 32-bit
            // value.
            writer.Write((uint) totalBytesWritten);
        }

        // w ww.codeproject.com/Articles/502598/Create-Audio-Wav-file-by-Csharp-BinaryWriter
        // https://chromium.googlesource.com/chromium/src/media/+/33895e22/formats/wav/wav_stream_parser.cc
        private void InitializeFile()
        {
            writer = new BinaryWriter(stream);
            writer.Write(FourCcToInt(Resx.RIFF));
            // Recorded before the zero is written, so FinalizeFile can overwrite exactly that
            // field.
            totalFileSizeOffset = writer.BaseStream.Position;
            writer.Write(0); //to be determined upon finalization
            writer.Write(FourCcToInt(Resx.WAVE));
            var chunkFormat = WaveFormatExtensible.CreateFrom(tracks.First());
            writer.Write(FourCcToInt(Resx.fmt));
            // Declared size of the format chunk; the bytes written by chunkFormat.WriteTo have to
            // match it, or the data tag will not sit where readers look for it.
            writer.Write((int)16);
            chunkFormat.WriteTo(writer);
            writer.Write(FourCcToInt(Resx.data));
            dataChunkSizeOffset = writer.BaseStream.Position;
            writer.Write(0);
        }

        /// <summary>
        /// Packs tags the same way as the reader's conversion, so tags written here compare equal
        /// when read back.
        /// </summary>
        private static int FourCcToInt(string s)
        {
            if (s.Length != 4)
            {
                throw new ArgumentException(Resx.LengthOfFourCCStringNotEqual4);
            }
            var sBytes = System.Text.Encoding.UTF8.GetBytes(s);
            if (sBytes.Length != 4)
            {
                throw new ArgumentException(Resx.LengthOfFourCCStringNotEqual4);
            }
            return BitConverter.ToInt32(sBytes, 0);
        }
        #endregion
    }
}
