/*
 * Holds small parameter and state records for frame analysis and one analyser, FrameEncoder2, that
 * works on fixed 128-sample frames. Its constructor builds a squared window, seven overlapping
 * weighted bands and seven ChannelState2 records per channel. Process windows one frame and passes
 * it to Transformer. It reduces the result to per-bin levels, averages them into the seven bands
 * and compares each band with its own recent history to return a bit mask. Advance then moves the
 * hop-based bookkeeping forward by the consumed sample count. The copy constructors of the record
 * classes pass the source's fields back through the main constructor.
 */
namespace Codec
{
	
internal sealed class OffsetTables
{
internal int[] Entries;

internal int[] Offsets;

internal int[] Lengths;

internal int[] Indices;

internal int Count;

internal int Order;

/// <summary>
/// A null array stays null. A non-null array goes through Guard.Ⴈ, and its result is cast back to
/// int[].
/// </summary>
public OffsetTables(int[] entries, int[] offsets, int[] lengths, int[] indices, int count, int order)
{
if (entries == null)
{
Entries = null;
}
else
{
Entries = (int[]) Guard.Ⴈ<System.Array>(entries, 770, 'ͳ');
}
if (offsets == null)
{
Offsets = null;
}
else
{
Offsets = (int[]) Guard.Ⴈ<System.Array>(offsets, 717, 'ʼ');
}
if (lengths == null)
{
Lengths = null;
}
else
{
Lengths = (int[]) Guard.Ⴈ<System.Array>(lengths, 494, 'Ɵ');
}
if (indices == null)
{
Indices = null;
}
else
{
Indices = (int[]) Guard.Ⴈ<System.Array>(indices, 375, 'Ć');
}
Count = count;
Order = order;
}

public OffsetTables(OffsetTables other) : this(other.Entries, other.Offsets, other.Lengths, other.Indices, other.Count, other.Order)
{
}
}

internal sealed class FrameParams
{
internal float Gain;

internal float Threshold;

internal int Channels;

internal int BlockSize;

internal int[] Bands;

internal int Mode;

internal int[] Tables;

internal int[] Lookup;

internal int[] Window;

/// <summary>
/// Window is duplicated with Array.Clone, so this instance does not share that array with the
/// caller. The other three arrays go through Guard.Ⴈ.
/// </summary>
public FrameParams(float gain, float threshold, int channels, int blockSize, int[] bands, int mode, int[] tables, int[] lookup, int[] window)
{
Gain = gain;
Threshold = threshold;
Channels = channels;
BlockSize = blockSize;
if (bands == null)
{
Bands = null;
}
else
{
Bands = (int[]) Guard.Ⴈ<System.Array>(bands, 463, 'ƾ');
}
Mode = mode;
if (tables == null)
{
Tables = null;
}
else
{
Tables = (int[]) Guard.Ⴈ<System.Array>(tables, 176, 'Á');
}
if (lookup == null)
{
Lookup = null;
}
else
{
Lookup = (int[]) Guard.Ⴈ<System.Array>(lookup, 628, 'ȅ');
}
if (window == null)
{
Window = null;
}
else
{
Window = (int[]) window.Clone();
}
}

public FrameParams(FrameParams other) : this(other.Gain, other.Threshold, other.Channels, other.BlockSize, other.Bands, other.Mode, other.Tables, other.Lookup, other.Window)
{
}
}

internal sealed class SpectrumFrame
{
internal float[] Samples;

internal int[] Indices;

internal int Rate;

internal int Size;

public SpectrumFrame(float[] samples, int[] indices, int rate, int size)
{
if (samples == null)
{
Samples = null;
}
else
{
Samples = (float[]) Guard.Ⴈ<System.Array>(samples, 437, 'Ǆ');
}
if (indices == null)
{
Indices = null;
}
else
{
Indices = (int[]) Guard.Ⴈ<System.Array>(indices, 541, 'ɬ');
}
Rate = rate;
Size = size;
}

public SpectrumFrame(SpectrumFrame other) : this(other.Samples, other.Indices, other.Rate, other.Size)
{
}
}

internal sealed class BandInfo2
{
internal int Start;

internal int Length;

internal float[] Weights;

internal float Scale;

/// <summary>
/// Weights is allocated from weights.Length, so a null weights argument throws
/// NullReferenceException before any field except Start and Length is set.
/// </summary>
public BandInfo2(int start, int length, float[] weights, float scale)
{
Start = start;
Length = length;
Weights = new float[weights.Length];
ByteParser.Ⴈ<System.Array, System.Array>(weights, 0, Weights, 0, weights.Length, 141, 205);
Scale = scale;
}

public BandInfo2(BandInfo2 other) : this(other.Start, other.Length, other.Weights, other.Scale)
{
}

/// <summary>
/// Leaves Weights null and Scale at zero. The FrameEncoder2 constructor fills both and relies on
/// Scale starting at zero when it sums the weights.
/// </summary>
public BandInfo2()
{
}
}

internal sealed class ChannelState2
{
internal float[] History;

internal int Index;

internal float[] Buffer;

internal float Level;

internal float Decay;

internal int Step;

/// <summary>
/// History has 17 slots and Buffer has 15, matching the ring lengths that Process wraps Index and
/// Step around.
/// </summary>
public ChannelState2(float[] history, int index, float[] buffer, float level, float decay, int step)
{
History = new float[17];
ByteParser.Ⴈ<System.Array, System.Array>(history, 0, History, 0, history.Length, 158, 222);
Index = index;
Buffer = new float[15];
ByteParser.Ⴈ<System.Array, System.Array>(buffer, 0, Buffer, 0, buffer.Length, 131, 195);
Level = level;
Decay = decay;
Step = step;
}

public ChannelState2(ChannelState2 other) : this(other.History, other.Index, other.Buffer, other.Level, other.Decay, other.Step)
{
}

public ChannelState2()
{
History = new float[17];
Buffer = new float[15];
}

internal sealed class Counters
{
internal uint Low;

internal uint High;

internal uint Total;

internal Counters()
{
}
}
}

internal sealed class FrameEncoder2
{
internal int Channels;

internal int FrameSize;

internal int HopSize;

internal float WindowGain;

internal Block3 Transformer;

internal float[] Window;

internal BandInfo2[] Bands;

internal ChannelState2[] ChannelStates;

internal int Lookahead;

internal int[] BinIndex;

internal int BinCount;

internal int Remaining;

internal int Cursor;

internal int Pending;

/// <summary>
/// Window and BinIndex are newly allocated at the input lengths, and Bands is allocated at seven
/// entries. Transformer and ChannelStates are stored by reference, so the copy constructor gives an
/// encoder that shares them with the source.
/// </summary>
public FrameEncoder2(int channels, int frameSize, int hopSize, float windowGain, Block3 transformer, float[] window, BandInfo2[] bands, ChannelState2[] channelStates, int lookahead, int[] binIndex, int binCount, int remaining, int cursor, int pending)
{
Channels = channels;
FrameSize = frameSize;
HopSize = hopSize;
WindowGain = windowGain;
Transformer = transformer;
Window = new float[window.Length];
ByteParser.Ⴈ<System.Array, System.Array>(window, 0, Window, 0, window.Length, 598, 534);
Bands = new BandInfo2[7];
ByteParser.Ⴈ<System.Array, System.Array>(bands, 0, Bands, 0, bands.Length, 962, 898);
ChannelStates = channelStates;
Lookahead = lookahead;
BinIndex = new int[binIndex.Length];
ByteParser.Ⴈ<System.Array, System.Array>(binIndex, 0, BinIndex, 0, binIndex.Length, 827, 891);
BinCount = binCount;
Remaining = remaining;
Cursor = cursor;
Pending = pending;
}

public FrameEncoder2(FrameEncoder2 other) : this(other.Channels, other.FrameSize, other.HopSize, other.WindowGain, other.Transformer, other.Window, other.Bands, other.ChannelStates, other.Lookahead, other.BinIndex, other.BinCount, other.Remaining, other.Cursor, other.Pending)
{
}

public FrameEncoder2(ChannelState state)
{
Channels = state.Offset;
FrameSize = 128;
HopSize = 64;
WindowGain = state.Buffer.axl.Ⴅ;
int size = FrameSize;
BinCount = 128;
Pending = state.Buffer.Ⴍ[1] / 2;
Window = new float[size];
Transformer = new Block3();
Transformer.Ⴜ(size);
// Each value is Ⴅ of a phase running from 0 at the first index to π at the last, and the result is
// then squared. The divisor size - 1 lets both end indices reach those phases.
for (int index = 0; index < size; index++)
{
Window[index] = (float) GarriTor.MP4Toolkit.H264TransformPackage.Ⴅ(index / (size - 1d) * 3.1415927410125732, 715, 709);
Window[index] *= Window[index];
}
Bands = new BandInfo2[7];
for (int band = 0; band < 7; band++)
{
Bands[band] = new BandInfo2();
}
// The bands overlap. For example, band 0 covers bins 2 to 5 and band 1 covers 4 to 8. The last
// band covers 22 to 29, which stays inside the 32 levels that Process leaves for a 128-sample
// frame.
Bands[0].Start = 2;
Bands[0].Length = 4;
Bands[1].Start = 4;
Bands[1].Length = 5;
Bands[2].Start = 6;
Bands[2].Length = 6;
Bands[3].Start = 9;
Bands[3].Length = 8;
Bands[4].Start = 13;
Bands[4].Length = 8;
Bands[5].Start = 17;
Bands[5].Length = 8;
Bands[6].Start = 22;
Bands[6].Length = 8;
for (int band = 0; band < 7; band++)
{
size = Bands[band].Length;
Bands[band].Weights = new float[size];
for (int i = 0; i < size; i++)
{
// The half-bin offset (i + .5) samples each weight at a bin centre. Scale becomes the reciprocal
// of the weight sum, so a band's weighted sum times Scale is a weighted mean.
Bands[band].Weights[i] = (float) GarriTor.MP4Toolkit.H264TransformPackage.Ⴅ((i + .5) / size * 3.1415927410125732, 385, 399);
Bands[band].Scale += Bands[band].Weights[i];
}
Bands[band].Scale = 1 / Bands[band].Scale;
}
// Seven states are made per channel, one per band. Process reads seven consecutive entries from a
// starting index.
ChannelStates = new ChannelState2[7 * Channels];
for (int j = 0; j < 7 * Channels; j++)
{
ChannelStates[j] = new ChannelState2();
}
BinIndex = new int[BinCount];
}

public int Process(ScalingConfig config, float[] samples, int start, BandInfo2[] bands, ChannelState2[] states, int first, int channel)
{
int size = FrameSize;
int result = 0;
float floor = WindowGain;
float[] spectrum = new float[size];
// The penalty subtracts Lookahead / 2 - 2 from config.Scale and clamps the result to the range 0
// to Scale. For example, with Lookahead 10 and Scale 5 it gives 5 - 3 = 2. With Lookahead 0 it
// gives 7, which is clamped to 5.
int stretch = GarriTor.MediaBuffer.Ⴃ(2, Lookahead / 2, 468, 'Ǘ');
float penalty = config.Scale - (Lookahead / 2 - 2);
if (penalty < 0f)
{
penalty = 0f;
}
if (penalty > config.Scale)
{
penalty = config.Scale;
}
for (int r = 0; r < size; r++)
{
spectrum[r] = samples[start + r] * Window[r];
}
Transformer.ႠႥ(spectrum, spectrum);
// states[first] serves twice. Its Step, Buffer, Level and Decay fields carry this energy ring, and
// its Index and History fields are band 0's history.
float energy = spectrum[0] * spectrum[0] + .7f * spectrum[1] * spectrum[1] + .2f * spectrum[2] * spectrum[2];
ChannelState2 state = states[first];
int pointer = state.Step;
float decay;
if (pointer == 0)
{
state.Level = decay = state.Decay + energy;
state.Decay = energy;
}
else
{
state.Level = decay = state.Level + energy;
state.Decay += energy;
}
state.Level -= state.Buffer[pointer];
state.Buffer[pointer] = energy;
// The ring has 15 slots. decay is either the running Level plus energy or, at slot 0, the previous
// Decay plus energy. That sum is scaled by 1/16 before Ⴐ is applied, and then becomes a floor that
// drops by 8 per bin pair.
decay *= .0625f;
state.Step++;
if (state.Step >= 15)
{
state.Step = 0;
}
decay = MathUtil.ႰႣ(decay) * .5f - 15f;
// Each pair of entries is combined into one level written at index r/2. The write index never runs
// ahead of the read index, so reusing spectrum does not overwrite pairs not yet read. With size
// 128, it fills indices 0 to 31.
for (int r = 0; r < size / 2; r += 2)
{
float value = spectrum[r] * spectrum[r] + spectrum[r + 1] * spectrum[r + 1];
value = MathUtil.ႰႣ(value) * .5f;
if (value < decay)
{
value = decay;
}
if (value < floor)
{
value = floor;
}
spectrum[r >> 1] = value;
decay -= 8f;
}
for (int s = 0; s < 7; s++)
{
float acc = 0f;
for (int r = 0; r < bands[s].Length; r++)
{
acc += spectrum[r + bands[s].Start] * bands[s].Weights[r];
}
acc *= bands[s].Scale;
ChannelState2 band = states[first + s];
int current = band.Index;
float max = -99999f;
float min = 99999f;
// k starts one slot behind the current write slot and wraps at 17. It then walks back stretch more
// slots, folding them through Ⴐ and Ⴓ from the ±99999 start values.
int k = current;
k--;
if (k < 0)
{
k += 17;
}
float peak = GarriTor.Rtsp.Timestamp.Ⴐ(acc, band.History[k], 978, 982);
float low = GarriTor.Container.Compression.Libs.zlib.zlibConst.Ⴓ(acc, band.History[k], 860, 811);
for (int r = 0; r < stretch; r++)
{
k--;
if (k < 0)
{
k += 17;
}
max = GarriTor.Rtsp.Timestamp.Ⴐ(max, band.History[k], 934, 930);
min = GarriTor.Container.Compression.Libs.zlib.zlibConst.Ⴓ(min, band.History[k], 439, 448);
}
float fall = low - min;
float rise = peak - max;
band.History[current] = acc;
band.Index++;
if (band.Index >= 17)
{
band.Index = 0;
}
// A rise above the band's gain plus penalty sets bits 1 and 4 together. A fall below its offset
// minus penalty sets bit 2. Bits from all seven bands are ORed, so bit 4 never appears without bit
// 1.
if (rise > config.Gains[s] + penalty)
{
result |= 1;
result |= 4;
}
if (fall < config.Offsets[s] - penalty)
{
result |= 2;
}
}
return result;
}

/// <summary>
/// Positions here are counted in hops. For example, Remaining 300, HopSize 64 and shift 128 give
/// end 6 and begin 2, so the call gets a span of 4 from index 2 with destination 0. A negative
/// Cursor is left unchanged.
/// </summary>
public void Advance(int shift)
{
int end = Remaining / HopSize + 2;
int begin = shift / HopSize;
ByteParser.Ⴈ<System.Array, System.Array>(BinIndex, begin, BinIndex, 0, end - begin, 860, 796);
Remaining -= shift;
if (Cursor >= 0)
{
Cursor -= shift;
}
Pending -= shift;
}

[System.Security.SecuritySafeCritical]
internal static System.TimeSpan ParseTimeSpan<T>(T value, short seed, short check) where T: class
{
// The value must be a string, or the cast throws InvalidCastException. XmlConvert.ToTimeSpan reads
// XML duration syntax, so "PT1H30M" gives 1.5 hours.
return System.Xml.XmlConvert.ToTimeSpan((string) (object) value);
}
}

internal sealed class Quad
{
internal float X;

internal float Y;

internal float Z;

internal float W;

public Quad(float x, float y, float z, float w)
{
X = x;
Y = y;
Z = z;
W = w;
}
/// <summary>
/// LayoutKind.Auto lets the runtime order these fields freely, so the struct must not be passed
/// where a fixed memory layout is expected.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
internal struct ModeSet
{
internal bool Enabled;

internal GarriTor.Rtp.RTP2190Modes Mode;

internal GarriTor.Rtp.RTP2190_ModeA ModeA;

internal GarriTor.Rtp.RTP2190_ModeB ModeB;

internal GarriTor.Rtp.RTP2190_ModeC ModeC;
}
}

internal sealed class ChannelContext
{
internal SetupInfo Layout;

internal int Index;

internal float Energy;

internal float Peak;

internal float Floor;

internal float Level;

internal int Phase;

internal int Hold;

internal int Attack;

internal float Release;

internal int Delay;

internal int Count;

internal float Threshold;

internal int Mode;

internal int Age;

internal float Smoothing;

internal float Gain;

internal float Ratio;

internal float Knee;

internal float Minimum;

internal float Maximum;

internal Quad[] Points;

public ChannelContext()
{
Layout = null;
// The four Points slots start as null references until something assigns them.
Points = new Quad[4];
}
}

internal sealed class TimeHelpers
{
internal int Left;

internal int Right;

internal int Width;

internal int Height;

internal int X;

internal int Y;

internal int Stride;

internal int Offset;

public TimeHelpers()
{
}

[System.Security.SecuritySafeCritical]
internal static System.TimeSpan Subtract(System.TimeSpan left, System.TimeSpan right, int seed, short check)
{
// TimeSpan subtraction throws OverflowException when the difference falls outside the TimeSpan
// range.
return left - right;
}

[System.Security.SecuritySafeCritical]
internal static int BoolToInt(bool value, short check, int seed)
{
// Convert.ToInt32 maps true to 1 and false to 0.
return System.Convert.ToInt32(value);
}
}
}
