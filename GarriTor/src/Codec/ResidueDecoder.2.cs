/*
 * Computes residual differences between source pixels and predictions, and drives per-entry
 * processing over a 25-entry layout: entries 0–15 form a 4×4 grid, 16–23 a second group, and 24 a
 * separate entry. The band type read from frame.mj.lf[frame.mj.lg] decides whether entry 24 and
 * the residual copy take part. The decoding methods load current and previous sbyte maps, then
 * pass per-index table values from CodecLimits to DecodeResidue. The difference writers lay out a
 * 16×16 block at output offset 0 and two 8×8 blocks at 256 and 320.
 */
namespace Codec
{
internal static partial class ResidueDecoder
{
/// <summary>
/// Treats index as a cell in a 4×4 grid, where index+4 is the cell below and index+1 the cell to
/// the right. The bottom row (12–15) has no cell below and column 3 (index&amp;3==3) has none to
/// the right, so those writes are skipped. For example, index 7 writes only below[11], and index 13
/// writes only right[14].
/// </summary>
public static void FillEdgePixels(int[] below, int[] right, int index, int value)
{
if (index < 12)
{
below[index + 4] = value;
}
if ((index & 3) != 3)
{
right[index + 1] = value;
}
}

/// <summary>
/// Runs these calls in a fixed order on one block and buffer. The two BitWriter objects for the
/// last call are built fresh from array/offset pairs of the buffer.
/// </summary>
public static void RaiseFrameEvents(MediaContext context, FrameContext frame, BlockInfo block, ChannelBuffer buffer, int mode)
{
BandTables.ႤႤ(buffer, mode, buffer.Ⴗ, buffer.Ⴐ);
context.Meta.Ⴃ(block, buffer, 16);
frame.nj(block.Ⴗ, block.Ⴓ, block.nn, block.Ⴀ, 32);
frame.nm(block, buffer);
context.Header.Ⴅ.Ⴀ(buffer.Ⴓ, buffer.Ⴅ, buffer.Ⴃ, buffer.Ⴄ, 32);
context.Header.Ⴍ.Ⴗ(new BitWriter(buffer.Ⴗ, buffer.Ⴐ), buffer.Ⴃ, buffer.Ⴄ, new BitWriter(buffer.kw, buffer.kx), buffer.ky);
}

public static void ProcessMacroblockState(MediaContext context, FrameContext frame)
{
BandTables.hs(frame.mj);
context.Meta.Ⴓ(frame.Ⴗ, frame.Ⴄ, frame.Ⴍ.su.nt, frame.Ⴍ.su.nu, frame.mj.Ⴍ, frame.mj.Ⴀ, frame.Ⴍ.sp);
// This variant copies the residual and handles entry 24 whatever the band type is.
RaiseFinalBlockEvents(frame);
NotifyStreams(frame);
BandTables.ႰႷ((CoderState)null, frame.mj);
context.Header.Ⴍ.cez(context.Header.Ⴍ, frame.mj);
// The band type comes from the same frame.mj.lf[frame.mj.lg] slot on every pass, so all 16 entries
// of frame.mj.ld receive the same mode. Intra16x16 and Intra4x4 share one value.
for (int index = 0; index < 16; index++)
{
ChannelBuffer block = frame.mj.ld[index] as ChannelBuffer;
BandType type = frame.mj.lf[frame.mj.lg].Ⴓ.Ⴗ;
switch (type)
{
case BandType.Intra16x16:
block.kz.Ⴗ = PredictionMode.Ⴃ;
break;

case BandType.Intra4x4:
block.kz.Ⴗ = PredictionMode.Ⴃ;
break;

case BandType.Inter:
block.kz.Ⴗ = PredictionMode.Ⴀ;
break;

case BandType.Skip:
block.kz.Ⴗ = PredictionMode.Ⴐ;
break;

default:
block.kz.Ⴗ = PredictionMode.Ⴄ;
break;
}
}
}

public static void RaiseReconstructedEvents(MediaContext context, FrameContext frame)
{
BandTables.ႤႤ(frame.mj);
context.Meta.ceq(frame.Ⴗ, frame.Ⴄ, frame.Ⴍ.sv.nt, frame.Ⴍ.sv.nu, frame.Ⴍ.sw.nt, frame.Ⴍ.sw.nu, frame.mj.Ⴍ, frame.mj.Ⴀ, frame.Ⴍ.st);
// Covers only the pairs in 16–23; entries 0–15 and 24 are not called here.
RaisePartialBlockEvents(frame);
NotifyBlocks(frame);
BandTables.ႰႤ(context.Header.Ⴅ, frame.mj);
BandTables.ႭႼ(context.Header.Ⴍ, frame.mj);
}

public static void ReleaseBuffers(FrameContext frame)
{
BandTables.ႷႥ(frame.mj);
}

/// <summary>
/// Gathers 16 values from frame.Ⴈ, spaced 16 apart from frame.Ⴃ, into positions 384–399 past
/// frame.Ⴄ. For example, index 2 reads Ⴈ[Ⴃ+32].
/// </summary>
public static void CopyResidualBlock(FrameContext frame)
{
object target = frame.Ⴗ;
int offset = frame.Ⴄ + 384;
for (int index = 0; index < 16; index++)
{
((short[])target)[offset + index] = frame.Ⴈ[frame.Ⴃ + index * 16];
}
}

/// <summary>
/// Calls nk on even indices: 0–14 with 32 and 16–22 with 16. For BandType.Direct the residual copy
/// and the nl call on entry 24 are skipped.
/// </summary>
public static void RaiseBlockEvents(FrameContext frame)
{
int index;
for (index = 0; index < 16; index += 2)
{
frame.nk(frame.Ⴐ[index].Ⴗ, frame.Ⴐ[index].Ⴓ, frame.Ⴐ[index].nn, frame.Ⴐ[index].Ⴀ, 32);
}
if (frame.mj.lf[frame.mj.lg].Ⴓ.Ⴗ != BandType.Direct)
{
CopyResidualBlock(frame);
}
for (index = 16; index < 24; index += 2)
{
frame.nk(frame.Ⴐ[index].Ⴗ, frame.Ⴐ[index].Ⴓ, frame.Ⴐ[index].nn, frame.Ⴐ[index].Ⴀ, 16);
}
if (frame.mj.lf[frame.mj.lg].Ⴓ.Ⴗ != BandType.Direct)
{
frame.nl(frame.Ⴐ[24].Ⴗ, frame.Ⴐ[24].Ⴓ, frame.Ⴐ[24].nn, frame.Ⴐ[24].Ⴀ, 8);
}
}

public static void RaisePartialBlockEvents(FrameContext frame)
{
for (int index = 16; index < 24; index += 2)
{
frame.nk(frame.Ⴐ[index].Ⴗ, frame.Ⴐ[index].Ⴓ, frame.Ⴐ[index].nn, frame.Ⴐ[index].Ⴀ, 16);
}
}

/// <summary>
/// Same sequence as RaiseBlockEvents without the Direct check, so the copy and entry 24 always run.
/// </summary>
public static void RaiseFinalBlockEvents(FrameContext frame)
{
for (int index = 0; index < 16; index += 2)
{
frame.nk(frame.Ⴐ[index].Ⴗ, frame.Ⴐ[index].Ⴓ, frame.Ⴐ[index].nn, frame.Ⴐ[index].Ⴀ, 32);
}
CopyResidualBlock(frame);
frame.nl(frame.Ⴐ[24].Ⴗ, frame.Ⴐ[24].Ⴓ, frame.Ⴐ[24].nn, frame.Ⴐ[24].Ⴀ, 8);
}

public static void ProcessPacketSegments(FrameContext frame, MediaContext context)
{
ChannelMap current = new ChannelMap();
ChannelMap previous = new ChannelMap();
// Returns without decoding anything if either map list is missing.
if (frame.mj.ll == null)
{
return;
}
if (frame.mj.lm == null)
{
return;
}
current.Ⴜ(frame.mj.ll[frame.mj.ln]);
previous.Ⴜ(frame.mj.lm[frame.mj.Ⴜ]);
System.Array currentData = current.Ⴗ;
System.Array previousData = previous.Ⴗ;
BandType type = frame.mj.lf[frame.mj.lg].Ⴓ.Ⴗ;
bool hasSecondOrder = type != BandType.Chroma && type != BandType.Direct;
// Chroma and Direct bands decode entries 0–15 with type 3 and stop there. Every other band uses
// type 0 and also decodes entry 24 with CodecLimits.pa[24].
int firstType = hasSecondOrder ? 0 : 3;
int index;
for (index = 0; index < 16; index++)
{
DecodeResidue(frame, index, firstType, currentData as sbyte[], (int)CodecLimits.pc[index], previousData as sbyte[], (int)CodecLimits.pb[index], context);
}
if (!hasSecondOrder)
{
return;
}
index = 24;
DecodeResidue(frame, index, CodecLimits.pa[index], currentData as sbyte[], (int)CodecLimits.pc[index], previousData as sbyte[], (int)CodecLimits.pb[index], context);
}

/// <summary>
/// Decodes entries 16–23 in two runs of four, each entry taking its own type from CodecLimits.pa.
/// </summary>
public static void ProcessChannelSegments(FrameContext frame, MediaContext context)
{
ChannelMap current = new ChannelMap();
ChannelMap previous = new ChannelMap();
if (frame.mj.ll == null)
{
return;
}
if (frame.mj.lm == null)
{
return;
}
current.Ⴜ(frame.mj.ll[frame.mj.ln]);
previous.Ⴜ(frame.mj.lm[frame.mj.Ⴜ]);
System.Array currentData = current.Ⴗ;
System.Array previousData = previous.Ⴗ;
int index;
for (index = 16; index < 20; index++)
{
DecodeResidue(frame, index, CodecLimits.pa[index], currentData as sbyte[], (int)CodecLimits.pc[index], previousData as sbyte[], (int)CodecLimits.pb[index], context);
}
for (index = 20; index < 24; index++)
{
DecodeResidue(frame, index, CodecLimits.pa[index], currentData as sbyte[], (int)CodecLimits.pc[index], previousData as sbyte[], (int)CodecLimits.pb[index], context);
}
}

/// <summary>
/// Builds a 4×4 difference, where each value is source.ႠႷ(column) minus the reference byte. Output
/// and reference advance by stride per row, while the source advances by block.nr.
/// </summary>
public static void ApplyResidual(BlockInfo block, ChannelBuffer buffer, int stride)
{
BitWriter source = new BitWriter(block.nq, block.Ⴄ);
object output = block.Ⴗ;
int outputOffset = block.Ⴓ;
object reference = buffer.Ⴗ;
int referenceOffset = buffer.Ⴐ;
int step = block.nr;
for (int row = 0; row < 4; row++)
{
for (int column = 0; column < 4; column++)
{
((short[])output)[outputOffset + column] = (short)(source.ႠႷ(column) - ((byte[])reference)[referenceOffset + column]);
}
outputOffset += stride;
referenceOffset += stride;
source = source + step;
}
}

/// <summary>
/// Output and prediction are packed with rows of 8. The second block starts at +320, 64 entries
/// (8×8) after the first at +256, which follows the 256-entry 16×16 block. Only the two sources
/// advance by stride.
/// </summary>
public static void WriteDifferenceBlock(short[] output, int outputOffset, byte[] firstSource, int firstOffset, byte[] secondSource, int secondOffset, byte[] prediction, int predictionOffset, int stride)
{
int firstOutput = outputOffset + 256;
int secondOutput = outputOffset + 320;
int firstPrediction = predictionOffset + 256;
int secondPrediction = predictionOffset + 320;
for (int row = 0; row < 8; row++)
{
for (int column = 0; column < 8; column++)
{
output[firstOutput + column] = (short)(firstSource[firstOffset + column] - prediction[firstPrediction + column]);
output[secondOutput + column] = (short)(secondSource[secondOffset + column] - prediction[secondPrediction + column]);
}
firstOutput += 8;
secondOutput += 8;
firstPrediction += 8;
secondPrediction += 8;
firstOffset += stride;
secondOffset += stride;
}
}

/// <summary>
/// Output and prediction are packed with rows of 16, while the source advances by stride. For
/// example, row 2, column 5 reads source[sourceOffset+2*stride+5] and writes
/// output[outputOffset+37].
/// </summary>
public static void SubtractBlock(short[] output, int outputOffset, byte[] source, int sourceOffset, byte[] prediction, int predictionOffset, int stride)
{
for (int row = 0; row < 16; row++)
{
for (int column = 0; column < 16; column++)
{
output[outputOffset + column] = (short)(source[sourceOffset + column] - prediction[predictionOffset + column]);
}
outputOffset += 16;
predictionOffset += 16;
sourceOffset += stride;
}
}

/// <summary>
/// Issues the same two Meta calls as ProcessMacroblockState and RaiseReconstructedEvents, without
/// the block calls or BandTables steps.
/// </summary>
internal static void RaiseSummaryEvents(MediaContext context, FrameContext frame)
{
context.Meta.Ⴓ(frame.Ⴗ, frame.Ⴄ, frame.Ⴍ.su.nt, frame.Ⴍ.su.nu, frame.mj.Ⴍ, frame.mj.Ⴀ, frame.Ⴍ.sp);
context.Meta.ceq(frame.Ⴗ, frame.Ⴄ, frame.Ⴍ.sv.nt, frame.Ⴍ.sv.nu, frame.Ⴍ.sw.nt, frame.Ⴍ.sw.nu, frame.mj.Ⴍ, frame.mj.Ⴀ, frame.Ⴍ.st);
}
}
}
