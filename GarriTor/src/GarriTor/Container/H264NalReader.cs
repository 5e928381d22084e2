/*
 * Reads a raw H.264 Annex B byte stream as a single video track, handing out one NAL unit per
 * call, start code included, cut where the next start code begins. Init opens or takes the stream
 * and runs InitializeTracks, which consumes the first two NAL units through GetNextFrame. From
 * those it takes SPS and PPS, fills in the track's size and framerate, and fixes the per-frame
 * duration. Later GetNextFrame calls resume from _currentStreamPosition and stamp each unit with a
 * running time that only slice units advance. Reading is forward only; the last unit is the one
 * with no start code after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using GarriTor.Common;
using GarriTor.Container.MP4;
using GarriTor.Decoder;
using GarriTor.Helpers;

namespace GarriTor.Container
{
    public class H264NalReader : IReader, IDisposable
    {
        /// <summary>
        /// Time added per slice unit. It is still zero while InitializeTracks reads its two units,
        /// so those get no duration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _constantFrameDuration = TimeSpan.Zero;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan _currentStartTime = TimeSpan.Zero;
        /// <summary>
        /// Byte offset of the start code of the next unit to return; only FindNextNal moves it
        /// forward.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _currentStreamPosition;
        /// <summary>
        /// Set once the unit that runs to the end of the stream has been returned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _eos;
        /// <summary>
        /// True only when Init opened the file itself, so Dispose closes only streams this class
        /// created.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _ownsStream;

        protected Stream InputStream;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int _defaultFramerate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo> _tracks = new List<TrackInfo>();

        public H264NalReader()
        {
            DefaultFramerate = 25;
        }

        /// <summary>
        /// Fallback used when the SPS carries no timing information. InitializeTracks reads it
        /// during Init, so it must be set before Init to take effect.
        /// </summary>
        [DefaultValue(25)]
        public int DefaultFramerate
        {
            get => _defaultFramerate;
            set => _defaultFramerate = value;
        }

        public List<TrackInfo> Tracks => _tracks;

        public bool Init(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            InputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            _ownsStream = true;
            InitializeTracks();
            return true;
        }

        /// <summary>
        /// The caller keeps ownership of the stream. Reading starts at offset 0 whatever the
        /// stream's current position, because _currentStreamPosition starts at 0.
        /// </summary>
        public bool Init(Stream inputStream)
        {
            InputStream = inputStream;
            InitializeTracks();
            return true;
        }

        /// <summary>
        /// The track argument is not read, since there is only one stream. Returns null once the
        /// final unit has been handed out.
        /// </summary>
        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            if (_eos)
            {
                return null;
            }

            var nalBounds = FindNextNal();

            var byteCount = 0;
            MediaBuffer<byte> buffer = null;

            // No start code follows, so the unit runs to the end of the stream.
            if (nalBounds.Value == -1)
            {
                _eos = true;
                InputStream.Position = nalBounds.Key;
                byteCount = (int)(InputStream.Length - InputStream.Position);
                buffer = new MediaBuffer<byte>(byteCount);
                InputStream.Read(buffer.Buffer.Array, 0, byteCount);
            }
            else
            {
                InputStream.Position = nalBounds.Key;
                byteCount = (int)(nalBounds.Value - InputStream.Position);
                buffer = new MediaBuffer<byte>(byteCount);
                InputStream.Read(buffer.Buffer.Array, 0, byteCount);
            }

            buffer.StartTime = _currentStartTime;

            var nalUnitType = GetNalUnitType(buffer.Buffer);

            // The low five bits of the NAL header give the unit type. Types 1 (non-IDR slice) and
            // 5 (IDR slice) advance the clock, while parameter sets and other units share the
            // start time of the next slice. At 25 fps each slice adds 40 ms.
            if (((nalUnitType & 0x1F) == 0x01) || ((nalUnitType & 0x1F) == 0x05))
            {
                _currentStartTime += _constantFrameDuration;
            }

            buffer.EndTime = _currentStartTime;

            return buffer;
        }

        public TimeSpan Position
        {
            get => _currentStartTime;
            // Seeking by time throws; the stream can only be read forward.
            set => throw new Exception(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40562));
        }

        /// <summary>
        /// Reports the same status for any track passed in.
        /// </summary>
        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            if (!_eos)
            {
                return TrackStatus.Ok;
            }

            return TrackStatus.StreamEnd;
        }

        ~H264NalReader()
        {
            // The finalizer path runs Dispose(false), which returns at once without touching the
            // stream.
            Dispose(false);
        }

        /// <summary>
        /// Returns the current unit's start offset as Key and the offset of the next start code as
        /// Value, or -1 when none follows. For 00 00 00 01 67 .. 00 00 01 68, the run of three
        /// zeros and the 01 are skipped. The scan then finds two zeros followed by 01, and Value
        /// points at the first of those zeros, so zeros before a start code belong to the next
        /// unit.
        /// </summary>
        private KeyValuePair<long, long> FindNextNal()
        {
            InputStream.Position = _currentStreamPosition;
            var fInNal = false;
            long lengthOfData = 0;
            int b;

            while ((b = GetNextByte()) == 0)
            {
                lengthOfData++;
            }

            // The stream must sit on a start code: the zero run has to end in a 1.
            Precondition.Evaluate(b == 1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40616));

            lengthOfData++;
            // Resume scanning just past the 01 of this unit's start code.
            InputStream.Position = _currentStreamPosition + lengthOfData;

            while (!fInNal && (InputStream.Position != InputStream.Length))
            {
                b = GetNextByte();
                if (b == 0)
                {
                    lengthOfData = 1;
                    while ((b = GetNextByte()) == 0)
                    {
                        lengthOfData++;
                    }

                    // A single zero before 01 is payload, so at least two zeros are required. A
                    // zero run ending in any other byte is passed over as payload.
                    if ((lengthOfData >= 2) && (b == 1))
                    {
                        lengthOfData++;
                        // Position is one past the 01, so subtracting the zero count plus one
                        // lands on the first zero of the start code.
                        var foundAtPos = InputStream.Position - lengthOfData;
                        var result = new KeyValuePair<long, long>(_currentStreamPosition, foundAtPos);
                        _currentStreamPosition = foundAtPos;
                        return result;
                    }
                }
            }

            return new KeyValuePair<long, long>(_currentStreamPosition, -1);
        }

        private int GetNextByte()
        {
            return InputStream.ReadByte();
        }

        /// <summary>
        /// Skips the start code's zeros. The post-increment leaves i one past the 01, so the
        /// returned byte is the NAL header: 00 00 01 65 returns 0x65, whose type is 5.
        /// </summary>
        private byte GetNalUnitType(OffsetBuffer<byte> buffer)
        {
            int i = 0;
            var zeroCount = 0;

            while (buffer.Array[i++] == 0)
            {
                zeroCount++;
            }

            zeroCount++;

            return buffer.Array[i];
        }

        /// <summary>
        /// Requires SPS and PPS within the first two NAL units and throws if either is missing. The
        /// SPS may come from either unit, while the second unit's PPS is preferred.
        /// </summary>
        private void InitializeTracks()
        {
            var idrFirstSliceBuffer = GetNextFrame(null);
            var sliceBuffer = GetNextFrame(null);

            var tx = new H264Transform();

            var parseResult1 = tx.TransformNal(idrFirstSliceBuffer);
            var parseResult2 = tx.TransformNal(sliceBuffer);

            var tsps = parseResult1.Sps ?? parseResult2.Sps;
            var tpps = parseResult2.Pps ?? parseResult1.Pps;

            if ((tsps == null) || (tpps == null))
            {
                throw new Exception(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40708));
            }

            // SPS and PPS are joined as base64 text for H264ParameterSet, which supplies the
            // width, height and timing.
            var tcombinedsps = Convert.ToBase64String(tsps) + lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(26232) + Convert.ToBase64String(tpps);

            // Both raw units, start codes included, are concatenated in stream order as the
            // decoder setup data.
            var tmp = new byte[idrFirstSliceBuffer.Buffer.Count + sliceBuffer.Buffer.Count];

            Array.Copy(idrFirstSliceBuffer.Buffer.Array, 0, tmp, 0, idrFirstSliceBuffer.Buffer.Count);
            Array.Copy(sliceBuffer.Buffer.Array, 0, tmp, idrFirstSliceBuffer.Buffer.Count,
                sliceBuffer.Buffer.Count);
            var tsps2 = new H264ParameterSet(tcombinedsps);
            var tsettings = tsps2.GetMetrics();
            TrackInfo ttrackInfo = new TrackInfo(MediaContentType.Video);
            ttrackInfo.Codec = Codec.H264;
            ttrackInfo.TrackNumber = 1;

            var videoDescriptor = ttrackInfo.Media as VideoTrackDescriptor;

            videoDescriptor.Width = tsettings.PixelWidth;

            videoDescriptor.Height = tsettings.PixelHeight;

            videoDescriptor.DecoderSpecificData =
                new H264DecoderSpecificData(new OffsetBuffer<byte>(tmp), H264DecoderSpecificDataInputType.FromSpsPpsNal);

            if (tsettings.TimingInformation.TimingInformationPresent)
            {
                // Frame rate is the timescale over twice the tick count, e.g. 50 / (2 × 1) = 25
                // fps.
                videoDescriptor.Framerate = (double)tsettings.TimingInformation.Timescale / (2 * tsettings.TimingInformation.NumUnitsInTick);
            }
            else
            {
                videoDescriptor.Framerate = DefaultFramerate;
            }

            // Fixed duration per slice, e.g. 1/25 s = 40 ms.
            _constantFrameDuration = (1.0 / videoDescriptor.Framerate).SecondsToTimeSpanAccurate();

            Tracks.Add(ttrackInfo);
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing twice does no harm, because the stream reference is cleared after the first
        /// call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (!_ownsStream)
            {
                return;
            }

            if (InputStream == null)
            {
                return;
            }

            InputStream.Dispose();
            InputStream = null;
        }
    }
}
