/*
 * Defines plain data holders and thin static wrappers for the codec layer. NumericBounds and
 * FlagTable hold public, writable static values set in their static constructors. Reading
 * NumericBounds first runs FlagTable's initializer, because ShortBound09 is computed from
 * FlagTable.Group6Flag08. Most other classes are mutable containers whose array fields are
 * allocated with fixed lengths at construction, and SampleIndexTable takes one length from
 * NumericBounds. Each static wrapper forwards to a single framework call and ignores its trailing
 * key parameters.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Codec {
    /// <summary>
    /// Holds two step fields beside a static helper that reads an object graph from a stream; the
    /// helper needs no instance and does not touch those fields.
    /// </summary>
    internal sealed class StreamDeserializer {
        public Encoder.DecodeStep Context;
        public Encoder.DecodeStepWithRef Buffer;
        public StreamDeserializer() {
        }
        /// <summary>
        /// Passes the stream to XmlSerializer.Deserialize and returns the result as object, so the
        /// caller must cast it to the type the serializer was built for. Reading starts at the
        /// stream's current position, and malformed XML surfaces as the InvalidOperationException
        /// the serializer throws; key1 and key2 play no part.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static object DeserializeStream<T0, T1>(T1 serializer, T0 stream, int key1, int key2) where T0 : Stream where T1 : XmlSerializer {
            return serializer.Deserialize(stream);
        }
    }
    /// <summary>
    /// Nothing here is readonly, so an assignment from any code changes the value for every later
    /// reader in the process.
    /// </summary>
    internal sealed class NumericBounds {
        public static short ShortBound01;
        public static short ShortBound02;
        public static short ShortBound03;
        public static short ShortBound04;
        public static short ShortBound05;
        public static short ShortBound06;
        public static short ShortBound07;
        public static short ShortBound08;
        public static short ShortBound09;
        public static short ShortBound10;
        public static short ShortBound11;
        public static short ShortBound12;
        public static short ShortBound13;
        public static short ShortBound14;
        public static short ShortBound15;
        public static short ShortBound16;
        public static short ShortBound17;
        public static short ShortBound18;
        public static short ShortBound19;
        public static short ShortBound20;
        public static short ShortBound21;
        public static short ShortBound22;
        public static short ShortBound23;
        public static short ShortBound24;
        public static short ShortBound25;
        public static short ShortBound26;
        public static short ShortBound27;
        public static short ShortBound28;
        public static short ShortBound29;
        public static short ShortBound30;
        /// <summary>
        /// WordMaxValue, IntMinValue, IntMaxValue and UIntMaxValue hold the full ushort, int and
        /// uint limits. The long and ulong fields that follow hold those 32-bit limits widened, not
        /// the 64-bit ones, which are in LongBound40 to ULongBound42.
        /// </summary>
        public static ushort WordMaxValue;
        public static int IntMinValue;
        public static int IntMaxValue;
        public static uint UIntMaxValue;
        public static long LongMinValue;
        public static long LongMaxValue;
        public static ulong ULongMaxValue;
        public static short ShortBound31;
        public static short ShortBound32;
        public static short ShortBound33;
        public static short ShortBound34;
        public static short ShortBound35;
        public static int IntBound36;
        public static long LongBound37;
        public static int IntBound38;
        public static uint UIntBound39;
        public static long LongBound40;
        public static long LongBound41;
        public static ulong ULongBound42;
        public NumericBounds() {
        }
        static NumericBounds() {
            ShortBound01 = 25;
            ShortBound02 = 100;
            ShortBound03 = 12;
            ShortBound04 = 7;
            ShortBound05 = 48;
            ShortBound06 = 32;
            ShortBound07 = 24;
            ShortBound08 = 5;
            // Reading FlagTable.Group6Flag08 forces FlagTable's static constructor to run first,
            // so this sees FlagTable's current value: with the initial 0 the field gets 25, and
            // only a value of exactly 1 gives 1.
            ShortBound09 = (short)(FlagTable.Group6Flag08 == 1 ? 1 : 25);
            ShortBound10 = 512;
            ShortBound11 = 20;
            ShortBound12 = 4;
            ShortBound13 = 32;
            ShortBound14 = 1;
            ShortBound15 = 192;
            ShortBound16 = 1;
            ShortBound17 = 2;
            ShortBound18 = 5;
            ShortBound19 = 4;
            ShortBound20 = 5;
            ShortBound21 = 1;
            ShortBound22 = 1;
            ShortBound23 = 4;
            ShortBound24 = 8;
            // -128, 127 and 255 are the sbyte minimum, sbyte maximum and byte maximum;
            // ShortBound29 and ShortBound30 are the short range, and ShortBound31 to ShortBound35
            // repeat all five values.
            ShortBound25 = -128;
            ShortBound26 = 127;
            ShortBound27 = 255;
            ShortBound28 = 5;
            ShortBound29 = -32768;
            ShortBound30 = 32767;
            WordMaxValue = 65535;
            IntMinValue = int.MinValue;
            IntMaxValue = int.MaxValue;
            UIntMaxValue = uint.MaxValue;
            LongMinValue = -2147483648L;
            LongMaxValue = 2147483647L;
            ULongMaxValue = 4294967295ul;
            ShortBound31 = -128;
            ShortBound32 = 127;
            ShortBound33 = 255;
            ShortBound34 = -32768;
            ShortBound35 = 32767;
            IntBound36 = 65535;
            LongBound37 = -21474836473L;
            IntBound38 = int.MaxValue;
            UIntBound39 = uint.MaxValue;
            LongBound40 = long.MinValue;
            LongBound41 = long.MaxValue;
            ULongBound42 = ulong.MaxValue;
        }
    }
    /// <summary>
    /// Every field is set to 0 or 1 in the static constructor; like NumericBounds, all are writable
    /// by any code after that.
    /// </summary>
    internal sealed class FlagTable {
        public static short Group1Flag01;
        public static short Group1Flag02;
        public static short Group1Flag03;
        public static short Group1Flag04;
        public static short Group1Flag05;
        public static short Group1Flag06;
        public static short Group1Flag07;
        public static short Group1Flag08;
        public static short Group1Flag09;
        public static short Group1Flag10;
        public static short Group2Flag01;
        public static short Group2Flag02;
        public static short Group2Flag03;
        public static short Group2Flag04;
        public static short Group2Flag05;
        public static short Group2Flag06;
        public static short Group2Flag07;
        public static short Group2Flag08;
        public static short Group2Flag09;
        public static short Group2Flag10;
        public static short Group3Flag01;
        public static short Group3Flag02;
        public static short Group3Flag03;
        public static short Group3Flag04;
        public static short Group3Flag05;
        public static short Group3Flag06;
        public static short Group3Flag07;
        public static short Group3Flag08;
        public static short Group3Flag09;
        public static short Group3Flag10;
        public static short Group4Flag01;
        public static short Group4Flag02;
        public static short Group4Flag03;
        public static short Group4Flag04;
        public static short Group4Flag05;
        public static short Group4Flag06;
        public static short Group4Flag07;
        public static short Group4Flag08;
        public static short Group4Flag09;
        public static short Group4Flag10;
        public static short Group5Flag01;
        public static short Group5Flag02;
        public static short Group5Flag03;
        public static short Group5Flag04;
        public static short Group5Flag05;
        public static short Group5Flag06;
        public static short Group5Flag07;
        public static short Group5Flag08;
        public static short Group5Flag09;
        public static short Group5Flag10;
        public static short Group6Flag01;
        public static short Group6Flag02;
        public static short Group6Flag03;
        public static short Group6Flag04;
        public static short Group6Flag05;
        public static short Group6Flag06;
        public static short Group6Flag07;
        public static short Group6Flag08;
        public static short Group6Flag09;
        public static short Group6Flag10;
        public static short Group7Flag01;
        public FlagTable() {
        }
        static FlagTable() {
            Group1Flag01 = 0;
            Group1Flag02 = 0;
            Group1Flag03 = 0;
            Group1Flag04 = 1;
            Group1Flag05 = 0;
            Group1Flag06 = 0;
            Group1Flag07 = 0;
            Group1Flag08 = 0;
            Group1Flag09 = 0;
            Group1Flag10 = 0;
            Group2Flag01 = 0;
            Group2Flag02 = 0;
            Group2Flag03 = 0;
            Group2Flag04 = 1;
            Group2Flag05 = 1;
            Group2Flag06 = 1;
            Group2Flag07 = 1;
            Group2Flag08 = 1;
            Group2Flag09 = 0;
            Group2Flag10 = 1;
            Group3Flag01 = 0;
            Group3Flag02 = 0;
            Group3Flag03 = 0;
            Group3Flag04 = 0;
            Group3Flag05 = 1;
            Group3Flag06 = 1;
            Group3Flag07 = 1;
            Group3Flag08 = 1;
            Group3Flag09 = 1;
            Group3Flag10 = 0;
            Group4Flag01 = 0;
            Group4Flag02 = 0;
            Group4Flag03 = 0;
            Group4Flag04 = 0;
            Group4Flag05 = 1;
            Group4Flag06 = 0;
            Group4Flag07 = 0;
            Group4Flag08 = 1;
            Group4Flag09 = 1;
            Group4Flag10 = 1;
            Group5Flag01 = 0;
            Group5Flag02 = 0;
            Group5Flag03 = 0;
            Group5Flag04 = 1;
            Group5Flag05 = 0;
            Group5Flag06 = 0;
            Group5Flag07 = 1;
            Group5Flag08 = 1;
            Group5Flag09 = 1;
            Group5Flag10 = 0;
            Group6Flag01 = 1;
            Group6Flag02 = 1;
            Group6Flag03 = 1;
            Group6Flag04 = 1;
            Group6Flag05 = 1;
            Group6Flag06 = 1;
            Group6Flag07 = 1;
            // NumericBounds.ShortBound09 compares this value with 1: the 0 here yields 25 there,
            // while 1 would yield 1.
            Group6Flag08 = 0;
            Group6Flag09 = 0;
            Group6Flag10 = 0;
            Group7Flag01 = 0;
        }
    }
    /// <summary>
    /// Mutable working state; the arrays are allocated with fixed lengths by the field
    /// initializers, and indexing past those lengths throws IndexOutOfRangeException.
    /// </summary>
    internal sealed class DecoderState {
        public int Level;
        public uint Checksum;
        public uint Position;
        public int Count;
        public int Index;
        public int Length;
        public int Offset;
        public int[] Weights = new int[4];
        /// <summary>
        /// Models and Tables allocate only their outer slots: both entries of each start null and
        /// must be assigned before use, and each inner Tables array may have its own length.
        /// </summary>
        public ChannelBuffer[] Models = new ChannelBuffer[2];
        public int[][] Tables = new int[2][];
        public byte[] Prefix = new byte[4];
        public byte[] Suffix = new byte[3];
        public byte[] Buffer = new byte[4];
        public byte[] Tail = new byte[3];
        public int[] Thresholds = new int[5];
        public int[] Steps = new int[4];
        public int[] Gains = new int[4];
        public DecoderState() {
        }
        /// <summary>
        /// Data starts null and Stamp starts at DateTime.MinValue until set; Size is stored apart
        /// from Data, so nothing here ties it to Data.Length.
        /// </summary>
        internal sealed class CacheRecord {
            internal int Hits;
            internal int Misses;
            internal byte[] Data;
            internal uint Crc;
            internal int Size;
            internal DateTime Stamp;
            internal CacheRecord() {
            }
        }
    }
    /// <summary>
    /// All sixteen coefficients start at 0.0 and are set field by field by the caller; the class
    /// checks no ranges.
    /// </summary>
    internal sealed class TransformValues {
        public double Coefficient01;
        public double Coefficient02;
        public double Coefficient03;
        public double Coefficient04;
        public double Coefficient05;
        public double Coefficient06;
        public double Coefficient07;
        public double Coefficient08;
        public double Coefficient09;
        public double Coefficient10;
        public double Coefficient11;
        public double Coefficient12;
        public double Coefficient13;
        public double Coefficient14;
        public double Coefficient15;
        public double Coefficient16;
        public TransformValues() {
        }
    }
    /// <summary>
    /// A fresh instance is all zeros, and nothing here constrains the ranges of these values.
    /// </summary>
    internal sealed class GeometryValues {
        public int Rank;
        public double Width;
        public double Height;
        public double Depth;
        public double Scale;
        public double Shift;
        public double Angle;
        public double Radius;
        public double Weight;
        public GeometryValues() {
        }
    }
    internal sealed class SampleIndexTable {
        public int Flags;
        public ProfileId Entries;
        public int Count;
        public int Columns;
        public int Rows;
        public int Stride;
        public int Depth;
        public int Offset;
        public int Base;
        public int Limit;
        public int Mask;
        public int Bits;
        public int Bias;
        public int Gain;
        /// <summary>
        /// The length comes from NumericBounds.ShortBound11, which is 20, read at each
        /// construction; the first construction therefore runs the NumericBounds and FlagTable
        /// static initializers, and changing ShortBound11 affects only arrays created afterwards.
        /// </summary>
        public int[] Sizes = new int[NumericBounds.ShortBound11];
        public int[] Pairs = new int[2];
        public SampleIndexTable() {
        }
    }
    internal sealed class FrameTable {
        public DecoderContext Decoder;
        public int Size;
        /// <summary>
        /// Starts null; Segment.CreateArray yields an array of any count with every slot filled.
        /// </summary>
        public Segment[] Segments;
        public int Rows;
        public int Columns;
        public int Pitch;
        /// <summary>
        /// The length is read from RateLimits.ႷႼ and converted to int on each construction, so
        /// every instance gets its own array of that length.
        /// </summary>
        public int[] Offsets = new int[(int)RateLimits.ႷႼ];
        public FrameTable() {
        }
        /// <summary>
        /// Payload and Indices start null; the numeric fields start at 0.
        /// </summary>
        internal sealed class FrameInfo {
            internal byte[] Payload;
            internal int Number;
            internal int Duration;
            internal int Width;
            internal int Height;
            internal int[] Indices;
            internal FrameInfo() {
            }
        }
        /// <summary>
        /// LayoutKind.Auto lets the runtime order fields freely, so this struct cannot be passed to
        /// unmanaged code by layout; being a value type it is copied on assignment, and setting
        /// Block on a copy leaves the original unchanged.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct FrameSlot {
            internal BlockData2 Block;
        }
    }
    /// <summary>
    /// Primary and Secondary start null and are separate arrays; this class ties neither Count nor
    /// Index to their lengths.
    /// </summary>
    internal sealed class ChannelGroup2 {
        public Segment[] Primary;
        public Segment[] Secondary;
        public int Count;
        public int Index;
        public ChannelGroup2() {
        }
    }
    internal sealed class TextHelper {
        public short StartIndex;
        public short EndIndex;
        public TextHelper() {
        }
        /// <summary>
        /// format is cast through object to string, so any T0 other than string throws
        /// InvalidCastException, and a null format makes string.Format throw ArgumentNullException.
        /// argument is boxed and fills {0}, for example "{0} ms" with 40 gives "40 ms"; key1 and
        /// key2 are ignored.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string FormatText<T0, T1>(T0 format, T1 argument, char key1, char key2) where T0 : class {
            return string.Format((string)(object)format, (object)argument);
        }
        /// <summary>
        /// Uses the same cast as FormatText, then Convert.FromBase64String yields 3 bytes for each
        /// 4 characters minus padding, so four characters ending in one '=' give 2 bytes. Input
        /// that is not valid Base64 throws FormatException, and null throws ArgumentNullException.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static byte[] DecodeBase64<T0>(T0 text, char key1, char key2) where T0 : class {
            return Convert.FromBase64String((string)(object)text);
        }
        /// <summary>
        /// Channel is one byte, so it holds 0 to 255; copying this struct copies the Payload
        /// reference, not the bytes behind it.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct InterleavedPacket {
            internal byte[] Payload;
            internal byte Channel;
            internal GarriTor.Rtsp.InterleaveContentType ContentType;
        }
    }
    internal sealed class Segment {
        public int Start;
        public int End;
        public byte[] Data;
        public int Length;
        public int Index;
        /// <summary>
        /// Fills every slot with its own new Segment so callers never meet null entries: count 3
        /// yields three distinct objects, 0 yields an empty array, and a negative count throws
        /// OverflowException at allocation before the loop runs.
        /// </summary>
        public static Segment[] CreateArray(int count) {
            Segment[] segments = new Segment[count];
            for (int i = 0; i < count; i++) {
                segments[i] = new Segment();
            }
            return segments;
        }
        public Segment() {
        }
    }
    internal sealed class TimeUtility {
        public int Days;
        public int Minutes;
        public int Seconds;
        public TimeUtility() {
        }
        /// <summary>
        /// first is passed by ref but only read, so the caller's value is unchanged. The result is
        /// first minus second and is negative when second is later, for example 12:00:05 minus
        /// 12:00:00 gives five seconds; DateTime.Subtract ignores Kind, so mixing local and UTC
        /// values skews the result by the offset.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static TimeSpan DifferenceBetween(ref DateTime first, DateTime second, short key1, char key2) {
            return first.Subtract(second);
        }
        /// <summary>
        /// Returns the larger value, so 2.5 and 3 give 3; if either argument is NaN, Math.Max
        /// returns NaN, and key1 and key2 are ignored.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static float MaxFloat(float first, float second, short key1, char key2) {
            return Math.Max(first, second);
        }
    }
    internal sealed class RandomHelper {
        public int Minimum;
        public int Maximum;
        public RandomHelper() {
        }
        /// <summary>
        /// Random.Next treats maxValue as exclusive, so 0 and 10 give 0 through 9. Equal bounds
        /// return minValue, and a minValue above maxValue throws ArgumentOutOfRangeException;
        /// Random is not thread-safe, and this method adds no locking.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static int NextInRange<T0>(T0 random, int minValue, int maxValue, short key1, short key2) where T0 : Random {
            return random.Next(minValue, maxValue);
        }
    }
    internal sealed class TimingInfo {
        public long StartTicks;
        public long EndTicks;
        public uint Sequence;
        /// <summary>
        /// The initializer builds a separate EventHub for each instance, so two TimingInfo objects
        /// share one only if code assigns it.
        /// </summary>
        public EventHub Coder = new EventHub();
        public TimingInfo() {
        }
        /// <summary>
        /// Span is stored on its own; nothing here keeps it equal to Finish minus Begin.
        /// </summary>
        internal sealed class TimeRange {
            internal long Begin;
            internal long Finish;
            internal long Span;
            internal TimeRange() {
            }
        }
    }
    /// <summary>
    /// Each field initializer builds its own helper, so constructing one TrackState constructs six
    /// further objects that no other TrackState shares.
    /// </summary>
    internal sealed class TrackState {
        public EncoderState Probe = new EncoderState();
        public StringTable Cursor = new StringTable();
        public ConnectionHandlers Handlers = new ConnectionHandlers();
        public TextUtilities2 Allocator = new TextUtilities2();
        public ResponseStreamHelper Counter = new ResponseStreamHelper();
        public StreamDeserializer Deserializer = new StreamDeserializer();
        public TrackState() {
        }
        /// <summary>
        /// Adaptation starts null until set, and Bitrate is a long, so values above int.MaxValue
        /// fit.
        /// </summary>
        internal sealed class SegmentInfo {
            internal GarriTor.Dash.AdaptationSet Adaptation;
            internal int Index;
            internal int Width;
            internal int Height;
            internal long Bitrate;
            internal SegmentInfo() {
            }
        }
    }
    internal sealed class ConnectionHandlers {
        public HandlerSlot PrimaryHandler;
        public HandlerSlot SecondaryHandler;
        public HandlerSlot TertiaryHandler;
        public HandlerSlot QuaternaryHandler;
        public HandlerSlot QuinaryHandler;
        public ConnectionHandlers() {
        }
        /// <summary>
        /// The delegate fields start null; invoking one that was never assigned throws
        /// NullReferenceException, so callers test it first or use ?.Invoke.
        /// </summary>
        internal sealed class ConnectionCallbacks {
            internal GarriTor.Rtsp.RTSPManager Manager;
            internal GarriTor.Rtsp.Extensions.OnLog LogCallback;
            internal GarriTor.Rtsp.Extensions.RtspInterLeaveDataCallback InterleaveCallback;
            internal GarriTor.Rtsp.Extensions.RtspResponseReceivedCallback ResponseCallback;
            internal GarriTor.Network.OnDisconnect DisconnectCallback;
            internal ConnectionCallbacks() {
            }
        }
    }
    internal sealed class ChunkHeader {
        public uint Size;
        public uint Version;
        public uint Flags;
        public int Reserved;
        public uint Offset;
        /// <summary>
        /// A default HandleRef has a null wrapper and a zero handle; once set, it keeps the wrapper
        /// object reachable while the handle is passed to unmanaged code.
        /// </summary>
        public System.Runtime.InteropServices.HandleRef Descriptor;
        public uint Checksum;
        public ulong Duration;
        public ChunkHeader() {
        }
        /// <summary>
        /// A value type with runtime-chosen layout; a default instance has IsKeyFrame false and
        /// Level 0.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct HeaderFlags {
            internal bool IsKeyFrame;
            internal int Level;
        }
    }
}
