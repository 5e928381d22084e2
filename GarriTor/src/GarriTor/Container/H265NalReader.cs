/*
 * Reads a raw H.265 Annex B byte stream as one video track, returning one NAL unit per call with
 * its start code, cut where the next start code begins. Init opens or takes the stream and runs
 * InitializeTracks, which consumes the first three NAL units and collects the parameter sets found
 * in them. From those it derives the picture size, the framerate and an HEVC decoder configuration
 * record. Later GetNextFrame calls resume from currentStreamPosition and stamp each unit with a
 * running time advanced only by VCL units. The stream is read forward only, and Position cannot be
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GarriTor.Common;
using GarriTor.Container.MP4;
using GarriTor.Decoder;
using GarriTor.Helpers;

namespace GarriTor.Container
{
    public class H265NalReader : IReader, IDisposable
    {
        /// <summary>
        /// Zero during InitializeTracks, so the three units read there carry no time; it is set
        /// from the framerate at the end of that method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeSpan constantFrameDuration = TimeSpan.Zero;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private TimeSpan currentStartTime = TimeSpan.Zero;
        /// <summary>
        /// Offset of the next unit's start code, advanced only by FindNextNal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long currentStreamPosition;
        /// <summary>
        /// Set when the unit that runs to the end of the stream has been returned; later calls get
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool eos;

        protected Stream InputStream;
        /// <summary>
        /// Set only by Init(string), so a caller-supplied stream is left open on Dispose.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ownsStream;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int defaultFramerate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly List<TrackInfo> tracks = new List<TrackInfo>();

        public H265NalReader()
        {
            DefaultFramerate = 25;
        }

        /// <summary>
        /// Fallback used when the VPS lacks timing information. It is read during Init, so set it
        /// before calling Init.
        /// </summary>
        [DefaultValue(25)]
        public int DefaultFramerate
        {
            get => defaultFramerate;
            set => defaultFramerate = value;
        }

        public List<TrackInfo> Tracks => tracks;

        public bool Init(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            InputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            ownsStream = true;
            InitializeTracks();
            return true;
        }

        /// <summary>
        /// The caller keeps the stream. Reading starts at offset 0 whatever its current position,
        /// because currentStreamPosition starts at 0.
        /// </summary>
        public bool Init(Stream inputStream)
        {
            InputStream = inputStream;
            InitializeTracks();
            return true;
        }

        /// <summary>
        /// The track argument is not read, since the stream holds one track.
        /// </summary>
        public MediaBuffer<byte> GetNextFrame(TrackInfo track)
        {
            if (eos)
            {
                return null;
            }

            var nalBounds = FindNextNal();

            var byteCount = 0;
            MediaBuffer<byte> buffer = null;

            // With no further start code, the unit runs to the end of the stream.
            if (nalBounds.Value == -1)
            {
                eos = true;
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

            buffer.StartTime = currentStartTime;

            var nalUnitType = GetNalUnitType(buffer.Buffer);

            // HEVC types 0 to 31 are VCL (slice) units and advance the clock. Types 32 and above
            // share the start time of the next slice. At 30 fps each slice adds about 33.3 ms.
            if ((int)nalUnitType < 32)
            {
                currentStartTime += constantFrameDuration;
            }

            buffer.EndTime = currentStartTime;

            return buffer;
        }

        public TimeSpan Position
        {
            get => currentStartTime;
            // Setting the time position throws every time.
            set => throw new Exception(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40562));
        }

        public TrackStatus GetTrackStatus(TrackInfo trackInfo)
        {
            if (!eos)
            {
                return TrackStatus.Ok;
            }

            return TrackStatus.StreamEnd;
        }

        ~H265NalReader()
        {
            // Dispose(false) returns at once, so finalization leaves the stream untouched.
            Dispose(false);
        }

        /// <summary>
        /// Key is this unit's start offset and Value is the offset of the next start code, or -1 at
        /// the end. The method verifies the start code at currentStreamPosition, jumps past its 01,
        /// then scans for two or more zeros followed by 01. Value points at the first zero of that
        /// run, so extra zeros go to the next unit, and currentStreamPosition moves there.
        /// </summary>
        private KeyValuePair<long, long> FindNextNal()
        {
            InputStream.Position = currentStreamPosition;
            long lengthOfData = 0;
            int b;

            while ((b = GetNextByte()) == 0)
            {
                lengthOfData++;
            }

            // The stream must sit on a start code: the zero run has to end in a 1.
            Precondition.Evaluate(b == 1, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(40616));

            lengthOfData++;
            InputStream.Position = currentStreamPosition + lengthOfData;

            while (InputStream.Position != InputStream.Length)
            {
                b = GetNextByte();
                if (b == 0)
                {
                    lengthOfData = 1;
                    while ((b = GetNextByte()) == 0)
                    {
                        lengthOfData++;
                    }

                    // One zero before 01 is ordinary payload, and a zero run ending in any other
                    // byte is passed over.
                    if ((lengthOfData >= 2) && (b == 1))
                    {
                        lengthOfData++;
                        var foundAtPos = InputStream.Position - lengthOfData;
                        var result = new KeyValuePair<long, long>(currentStreamPosition, foundAtPos);
                        currentStreamPosition = foundAtPos;
                        return result;
                    }
                }
            }

            return new KeyValuePair<long, long>(currentStreamPosition, -1);
        }

        private int GetNextByte()
        {
            return InputStream.ReadByte();
        }

        /// <summary>
        /// After the zero loop, i is one past the 01, at the first byte of the two-byte NAL header,
        /// whose bits 1 to 6 hold the type. For 00 00 01 40, 0x40 &gt;&gt; 1 = 0x20, and masking
        /// with 0x3F gives 32.
        /// </summary>
        private HevcNalType GetNalUnitType(OffsetBuffer<byte> buffer)
        {
            var i = 0;

            while (buffer.Array[i++] == 0)
            {
            }

            return (HevcNalType) ((buffer.Array[i] >> 1) & 0x3f);
        }

        /// <summary>
        /// Requires the parameter sets to appear within the first three NAL units. Each unit goes
        /// through H265Transform, and any parameter-set units it yields are gathered in stream
        /// order.
        /// </summary>
        private void InitializeTracks()
        {
            var frame1 = GetNextFrame(null);
            var frame2 = GetNextFrame(null);
            var frame3 = GetNextFrame(null);

            var tx = new H265Transform();

            var parseResult1 = tx.TransformNal(frame1);
            var parseResult2 = tx.TransformNal(frame2);
            var parseResult3 = tx.TransformNal(frame3);

            var setList = new List<H265NalUnit>();

            if (parseResult1.ParameterSet.Count > 0)
            {
                setList.AddRange(parseResult1.ParameterSet);
            }

            if (parseResult2.ParameterSet.Count > 0)
            {
                setList.AddRange(parseResult2.ParameterSet);
            }

            if (parseResult3.ParameterSet.Count > 0)
            {
                setList.AddRange(parseResult3.ParameterSet);
            }

            // The gathered units supply the size and timing, plus the list from which the decoder
            // configuration record is built.
            var paramSets = new H265ParameterSet(setList);

            var settings = paramSets.GetMetrics();

            var tmp = new OffsetBuffer<byte>();

            var tmpCount = setList.Sum(n => n.Payload.Buffer.Count);

            foreach (var n in setList)
            {
                tmp = tmp.Append(n.Payload.Buffer);
            }

            var ds = HevcDecoderConfigurationRecord.CreateFromParameterSet(settings.Nals);

            var trackInfo = new TrackInfo(MediaContentType.Video);
            trackInfo.Codec = Codec.H265;
            trackInfo.TrackNumber = 1;

            var videoDescriptor = trackInfo.Media as VideoTrackDescriptor;

            videoDescriptor.Width = settings.PixelWidth;

            videoDescriptor.Height = settings.PixelHeight;

            videoDescriptor.DecoderSpecificData = new DecoderSpecificData(ds.ToOffsetBuffer());

            // Frame rate is TimeScale / NumUnitsInTick from the VPS, e.g. 30000 / 1001 ≈ 29.97
            // fps, with no factor of two here.
            if (settings.VideoParameterSet.TimingInfoPresentFlag)
            {
                videoDescriptor.Framerate = (double)settings.VideoParameterSet.TimeScale /
                                                 settings.VideoParameterSet.NumUnitsInTick;
            }
            else
            {
                videoDescriptor.Framerate = DefaultFramerate;
            }

            // Per-slice step, e.g. 1/25 s = 40 ms.
            constantFrameDuration = (1.0 / videoDescriptor.Framerate).SecondsToTimeSpanAccurate();

            Tracks.Add(trackInfo);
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

            if (!ownsStream)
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
