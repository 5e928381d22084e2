/*
 * Parses a RIFF/WAVE stream into one audio track description and hands out its sample data as
 * timed buffers. Init opens or wraps the stream and runs ParseFile, which checks the RIFF header
 * and then walks every chunk: the format chunk fills in the track, the data chunk is recorded and
 * skipped over, and other chunks are skipped. The first GetNextFrame call rewinds to the data
 * payload, and each call reads about half a second, stamping it from a running seconds counter
 * that the Position setter also rebuilds when seeking. Reads and seeks share one lock and one
 * track status.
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

    /// <summary>
    /// Init must succeed before GetNextFrame or Position is used, since both read WaveFormat and
    /// dataChunk, which parsing sets.
    /// </summary>
    public class WaveReader : IReader, IDisposable
    {
        #region Private   --------------------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo> _tracks;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BinaryReader _binaryReader;

        /// <summary>
        /// Set by ParseFormat when a data chunk is found; while it is null, GetNextFrame reports
        /// InsufficientData.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WaveDataChunk dataChunk;

        /// <summary>
        /// False until the first read rewinds to the payload start; seeking sets it too, so a later
        /// read does not rewind over the seek.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        // we have to send the preroll bits
        private bool firstFrameFed;

        /// <summary>
        /// One status shared by all tracks and overwritten by GetNextFrame.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TrackStatus _trackStatus;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly object lockObject;

        /// <summary>
        /// True only when Init(string) opened the file itself; Dispose uses it to decide whether to
        /// release the reader.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ownsStream;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private uint RiffSize;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Stream _stream;

        /// <summary>
        /// Seconds of audio handed out so far or set by a seek; it feeds every buffer's StartTime
        /// and the Position getter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double timestampAccumulator;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WaveFormatChunk WaveFormat;
        #endregion


        #region Public ----------------------------------------------------------
        public WaveReader()
        {
            _trackStatus = TrackStatus.Ok;
            lockObject = new object();
            _tracks = new List<TrackInfo>();
        }
        #region IReader

        /// <summary>
        /// There is no guarantee frames will appear in chronological order for a given media track.
        /// I.e. returned frames can have start times more recent than previously returned frames. 
        /// </summary>
        /// <param name="track">Track whose frame you want to be returned.</param>
        /// <returns>Frame of the track.</returns>
        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            lock (lockObject)
            {
                // ParseFormat skipped past the data chunk, so the first read must move back to its
                // payload.
                if (!firstFrameFed)
                {
                    // the data might not have come yet
                    if (dataChunk == null)
                    {
                        _trackStatus = TrackStatus.InsufficientData;
                        return null;
                    }
                    dataChunk.SeekToPayloadStart();
                    firstFrameFed = true;
                }
                if (dataChunk.EndOfData)
                {
                    _trackStatus = TrackStatus.StreamEnd;
                    return null;
                }
                // Create buffer of at least size of half a second from the current position
                var preferredBufferSize = (int) Math.Min(0.5*WaveFormat.WaveFormatExt.SamplesPerSec*WaveFormat.WaveFormatExt.BlockAlign, Math.Min((double) dataChunk.ChunkSize, int.MaxValue));
                // Rounding up to whole BlockAlign units keeps a requested read from ending partway
                // through a sample frame.
                preferredBufferSize = (int) RoundToNearestMultiple(preferredBufferSize, WaveFormat.WaveFormatExt.BlockAlign);
                var buffer = dataChunk.Read(preferredBufferSize);
                // Duration counts the whole sample frames actually read, which may be fewer near
                // the end: 88200/4 = 22050 frames, and 22050/44100 = 0.5 s.
                var durationInSeconds = (double) (buffer.Buffer.Count/WaveFormat.WaveFormatExt.BlockAlign)/WaveFormat.WaveFormatExt.SamplesPerSec;
                buffer.StartTime = timestampAccumulator.SecondsToTimeSpanAccurate();
                buffer.EndTime = (timestampAccumulator + durationInSeconds).SecondsToTimeSpanAccurate();
                // The next buffer starts where this one ends, so timestamps follow the read order
                // and not a position taken from the file.
                timestampAccumulator += durationInSeconds;
                return buffer;
            }
        }

        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            // The track argument is ignored, and every track gets the same status.
            return _trackStatus;
        }

        public bool Init(string fileName)
        {
            if (fileName == null)
            {
                throw new Exception(Resx.FileNameCantBeNull);
            }
            ownsStream = true;
            // Opened read-only; this reader owns the stream and Dispose releases it.
            _stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            return Init(_stream);
        }

        public bool Init(Stream inputStream)
        {
            _stream = inputStream;
            // Parsing starts at the stream's current position, so the stream must already be at
            // the RIFF header.
            _binaryReader = new BinaryReader(inputStream);
            return ParseFile();
        }

        /// <summary>
        /// Position of the underlying media that will be read next.
        /// </summary>
        public TimeSpan Position
        {
            get { return timestampAccumulator.SecondsToTimeSpanAccurate(); }
            set
            {
                lock (lockObject)
                {
                    firstFrameFed = true; //dont sendpreroll, seeeking is not initialization

                    // The TimeSpan is truncated to whole milliseconds before it is scaled to
                    // bytes: 1500 ms at BlockAlign 4 and 44100 samples/s gives 1500*4*44100/1000 =
                    // 264600 bytes.
                    var byteOffset = (long) value.TotalMilliseconds*WaveFormat.WaveFormatExt.BlockAlign*WaveFormat.WaveFormatExt.SamplesPerSec/1000L;
                    byteOffset = RoundToNearestMultiple(byteOffset, WaveFormat.WaveFormatExt.BlockAlign);
                    var newPos = dataChunk.SeekToPosition(byteOffset);
                    // The counter is rebuilt from the offset the data chunk actually reached, so
                    // Position reports where reading resumes: 264600/4/44100 = 1.5 s.
                    timestampAccumulator = ((double) newPos/WaveFormat.WaveFormatExt.BlockAlign)/WaveFormat.WaveFormatExt.SamplesPerSec;
                }
            }
        }

        public List<TrackInfo> Tracks
        {
            get { return _tracks; }
        }

        #endregion

        public void Dispose()
        {
            // A stream passed to Init(Stream) stays open for its caller; only a file opened by
            // Init(string) is closed, by disposing the BinaryReader.
            if (ownsStream && _binaryReader != null)
            {
                _binaryReader.Dispose();
            }
        }

        #endregion


        #region PInternal ---------------------------------------------------

        /// <summary>
        /// For a positive multiple this rounds num up: (10 + 4 - 1)/4*4 = 12, while 12 stays 12. A
        /// zero multiple returns 0 rather than dividing by zero.
        /// </summary>
        private long RoundToNearestMultiple(long num, long multiple)
        {
            if (multiple == 0)
            {
                return 0;
            }
            var sign = multiple/Math.Abs(multiple);
            return ((num + multiple - sign)/multiple)*multiple;
        }

        /// <summary>
        /// BitConverter packs the four bytes in machine order, so on little-endian machines the
        /// first character is the lowest byte, the same order BinaryReader.ReadInt32 gives a tag
        /// read from the file.
        /// </summary>
        private int FourCCToInt(string s)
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

        private string IntToFourCC(int i)
        {
            // Reverses that packing, turning the lowest byte into the first character.
            return string.Empty + (char)(byte)((i & 0xFF)) + (char)(byte)((i >> 8)) + (char)(byte)((i >> 16)) + (char)(byte)((i >> 24));
        }

        private bool ParseFile()
        {
            // ParseFormat runs even when the header check fails; that result only affects the
            // return value.
            bool isRiff = ParseRiffHeader();
            ParseFormat();
            if (isRiff && WaveFormat != null && dataChunk != null
                && WaveFormat.WaveFormatExt.BlockAlign > 0 && WaveFormat.WaveFormatExt.SamplesPerSec > 0)
            {
                // Data bytes become sample frames and then seconds: 176400 bytes at BlockAlign 4
                // and 44100 samples/s give 44100 frames, or 1 s. The format chunk added the track
                // that First returns.
                Tracks.First().Media.As<AudioTrackDescriptor>().Duration = (dataChunk.ChunkSize / WaveFormat.WaveFormatExt.BlockAlign/ (double)WaveFormat.WaveFormatExt.SamplesPerSec).SecondsToTimeSpanAccurate();
                return true;
            }
            return false;
        }

        private bool ParseRiffHeader()
        {
            // https://en.wikipedia.org/wiki/Resource_Interchange_File_Format
            if (_binaryReader.ReadInt32() != FourCCToInt(Resx.RIFF))
            {
                return false;
            }
            // The declared size is stored, but the chunk loop stops at the stream length instead.
            RiffSize = _binaryReader.ReadUInt32();
            return _binaryReader.ReadInt32() == FourCCToInt(Resx.WAVE);
        }

        private void ParseFormat()
        {
            // Each chunk object consumes its header and body, so every pass starts at the next
            // chunk's tag.
            while (_binaryReader.BaseStream.Position < _binaryReader.BaseStream.Length)
            {
                var fccString = _binaryReader.ReadInt32();
                var chunkNameString = IntToFourCC(fccString);
                if (fccString == FourCCToInt(Resx.fmt))
                {
                    WaveFormat = new WaveFormatChunk(_binaryReader);
                    if (!WaveFormat.Parse())
                    {
                        WaveFormat = null;
                    }
                    // Init multiplexed audio stream

                    var track = new TrackInfo(MediaContentType.Audio){TrackNumber = 0};
                    // FormatTag 1 is PCM; the track records any other tag as Unknown.
                    if (WaveFormat.WaveFormatExt.FormatTag == 1) // PCM
                    {
                        track.Codec = Codec.Pcm;
                    }
                    else
                    {
                        track.Codec = Codec.Unknown;
                    }
                    // Bitrate is in bits per second, eight times the header's byte rate.
                    track.Media.As<AudioTrackDescriptor>().Bitrate = WaveFormat.WaveFormatExt.AverageBytesPerSecond * 8;
                    track.Media.As<AudioTrackDescriptor>().BitsPerSample = WaveFormat.WaveFormatExt.BitsPerSample;
                    track.Media.As<AudioTrackDescriptor>().BlockAlignment = WaveFormat.WaveFormatExt.BlockAlign;
                    track.Media.As<AudioTrackDescriptor>().Channels = WaveFormat.WaveFormatExt.Channels;
                    track.Media.As<AudioTrackDescriptor>().SampleFrequency = WaveFormat.WaveFormatExt.SamplesPerSec;

                    Tracks.Add(track);
                }
                else if (fccString == FourCCToInt(Resx.data))
                {
                    // The data chunk's header is parsed and its payload skipped, so chunks after
                    // it are still reached; GetNextFrame returns to the payload later.
                    dataChunk = new WaveDataChunk(_binaryReader);
                    dataChunk.Parse();
                    dataChunk.SkipChunk();
                }
                else
                {
                    var unknownChunk = new WaveUnknownChunk(_binaryReader);
                    unknownChunk.Parse();
                }
            }
        }
        #endregion
    }
}
