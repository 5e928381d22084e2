/*
 * Runs one pass of an encoder over a frame. DecodeFrameStateMachine resets counters and copies
 * settings from encoder.cdf into the context's MatrixHolder, then runs setup calls. It walks each
 * row through Ⴍ, which adds to segmentCounts, totalRate and the cgu counts, and turns those totals
 * into percentages and 1–255 probabilities. The remaining methods work on a DecoderContext's
 * MatrixHolder, passing its data through state.Allocator and state.Probe. ProcessBlocks hands each
 * of its 16 lk entries to RaiseBlockEvents with the mode stored in lh.Ⴐ.
 */
using System;

namespace Codec;

internal static partial class RateController
{
    public static void DecodeFrameStateMachine(Encoder encoder)
    {
        DecoderContext context = encoder.cde;
        BlockContext frameInfo = encoder.cdf;
        MatrixHolder frame = context.Ⴓ;
        Segment[] segments = encoder.cec;
        int tokenPosition = encoder.ႠႥ;
        int[] segmentCounts = new int[(int)RateLimits.ႷႼ];
        // pq chooses which four fields of cdf.Ⴗ.Ⴃ are copied into mk, ml, mm and mn.
        if (frameInfo.pq != 0)
        {
            frame.mk = encoder.cdf.Ⴗ.Ⴃ.Ⴀ;
            frame.ml = encoder.cdf.Ⴗ.Ⴃ.Ⴍ;
            frame.mm = encoder.cdf.Ⴗ.Ⴃ.Ⴐ;
            frame.mn = encoder.cdf.Ⴗ.Ⴃ.Ⴃ;
        }
        else
        {
            frame.mk = encoder.cdf.Ⴗ.Ⴃ.Ⴗ;
            frame.ml = encoder.cdf.Ⴗ.Ⴃ.Ⴅ;
            frame.mm = encoder.cdf.Ⴗ.Ⴃ.Ⴄ;
            frame.mn = encoder.cdf.Ⴗ.Ⴃ.Ⴓ;
        }

        context.nl = encoder.cig;
        context.ႨႰ = 0;
        context.ႷႳ = 32;
        encoder.ႠႤႥ = 0;
        encoder.ႠႠႭ = 0;
        Array.Clear(segmentCounts, 0, segmentCounts.Length);
        encoder.ceu = 0L;
        encoder.cew = 0L;
        encoder.ႠႠႳ = 0;
        encoder.ႠႠႼ = 0;
        int totalRate = 0;
        context.mu = context.mv;
        context.mx = context.Ⴄ;
        frame.lo = frameInfo.po;
        frame.Ⴃ = frameInfo.ႨႰ;
        frame.lp = frameInfo.ႳႣ;
        frame.lq = frameInfo.pk;
        frame.mi = frameInfo.pm;
        frame.mj = frameInfo.pn;
        Array.Clear(encoder.cfv[0], 0, encoder.cfv[0].Length);
        Array.Clear(encoder.cfv[1], 0, encoder.cfv[1].Length);
        // cfw is replaced with a new four-level array sized from RateLimits, so nothing in it
        // carries over from an earlier call.
        encoder.cfw = JaggedArrayHelpers.CreateUIntJagged4D((int)RateLimits.ႰႠ, (int)RateLimits.ႰႼ, (int)RateLimits.ႨႰ, (int)RateLimits.ႠႼ);
        if (frameInfo.pk == 0)
        {
            BitPacker.ႠႭ(frameInfo);
        }

        ႰႣ(ref encoder);
        // When ႳႤ is 2, a negative cdi.re is stored in ႳႠ as its positive value; otherwise
        // UpdateBufferState runs instead.
        if (encoder.ႳႤ == 2)
        {
            if (encoder.cdi.re < 0)
            {
                encoder.ႳႠ = -encoder.cdi.re;
            }
            else
            {
                UpdateBufferState(ref encoder);
            }
        }

        ComputeBitAllocation(ref encoder, BitPacker.ႠႰ(frameInfo.ႳႼ, frameInfo.ႨႳ));
        ApplyLevelTables(ref encoder, frameInfo.ႳႼ);
        context.Ⴈ = EventHub.ႳႥ(encoder.cdj);
        frame.lm = EventHub.ႳႥ(frameInfo.pd[frameInfo.Ⴍ]);
        frame.ln = EventHub.ႳႥ(frameInfo.pd[frameInfo.pe]);
        BitPacker.ႣႳ(frameInfo.pd[frameInfo.pe]);
        ႣႭ(context);
        BitPacker.ႤႤ(context.Ⴓ);
        InitializeMacroblocks(context);
        context.ႷႷ = encoder.ႠႰ;
        context.ႷႨ = encoder.ႠႭ;
        frame.lo[frame.Ⴃ].Ⴅ.Ⴗ = BlockIndex.Ⴅ;
        frame.lo[frame.Ⴃ].Ⴅ.Ⴄ = BlockIndex.Ⴅ;
        frame.lu = frameInfo.qa;
        frame.Ⴜ = frameInfo.ႣႤ;
        // cgu, cft and cfu are cleared before the row loop because the counts later turned into
        // ratios must cover this call only.
        Array.Clear(encoder.cgu, 0, encoder.cgu.Length);
        Array.Clear(encoder.cft, 0, encoder.cft.Length);
        Array.Clear(encoder.cfu, 0, encoder.cfu.Length);
        context.nn = frameInfo.qf.Ⴅ;
        frameInfo.pz = ReferenceBuffer.ႳႷ(frameInfo.ႳႨ);
        // The timer brackets the row loop, and the elapsed ticks are added to cht after it.
        HostInfo timer = new HostInfo();
        StreamHelpers.InitHeader(timer);
        // Rows are processed only when ႠႤႳ is zero; otherwise ced keeps its old value.
        if (encoder.ႠႤႳ == 0)
        {
            for (int row = 0; row < frameInfo.ႳႳ; row++)
            {
                frameInfo.qa[frameInfo.ႣႤ].Ⴀ();
                Ⴍ(ref encoder, frameInfo, row, context, frame, segments, ref tokenPosition, segmentCounts, ref totalRate);
                // After each row the three offsets move on by whole strides minus ႳႨ units. For
                // example, with sl = 64 and ႳႨ = 3, sp grows by 1024 − 48 = 976.
                context.Ⴈ.sp += 16 * context.Ⴈ.sl - 16 * frameInfo.ႳႨ;
                context.Ⴈ.sq += 8 * context.Ⴈ.so - 8 * frameInfo.ႳႨ;
                context.Ⴈ.ss += 8 * context.Ⴈ.so - 8 * frameInfo.ႳႨ;
            }

            // ced becomes the number of tokens written in this call: starting at ႠႥ = 100 and
            // ending at 350 gives 250.
            encoder.ced = (uint)(tokenPosition - encoder.ႠႥ);
        }

        StreamHelpers.InitOffset(timer);
        encoder.cht += (uint)StreamHelpers.GetTimeoutTicks(timer);
        if (frame.lv != 0)
        {
            // lz is first filled with 255, so an entry whose subtotal is zero keeps 255.
            BitPacker.ႰႭ(frame.lz, 0, 255, frame.lz.Length);
            int firstCounts = segmentCounts[0] + segmentCounts[1] + segmentCounts[2];
            int lastCount = segmentCounts[3];
            int total = firstCounts + lastCount;
            if (total != 0)
            {
                // With segmentCounts {10, 30, 20, 40}, lz[0] = 40·255/100 = 102, lz[1] = 10·255/40
                // = 63 and lz[2] = 20·255/60 = 85.
                frame.lz[0] = (byte)((segmentCounts[0] + segmentCounts[1]) * 255 / total);
                total = segmentCounts[0] + segmentCounts[1];
                if (total > 0)
                {
                    frame.lz[1] = (byte)(segmentCounts[0] * 255 / total);
                }

                total = segmentCounts[2] + segmentCounts[3];
                if (total > 0)
                {
                    frame.lz[2] = (byte)(segmentCounts[2] * 255 / total);
                }

                // Any entry below RateLimits.ႥႠ that came out as zero is raised to 1.
                for (int index = 0; index < RateLimits.ႥႠ; index++)
                {
                    if (frame.lz[index] == 0)
                    {
                        frame.lz[index] = 1;
                    }
                }
            }
        }

        // Shifting right by 8 divides by 256 and rounds down, so a totalRate of 1000 gives 3.
        encoder.ႤႥ = totalRate >> 8;
        if (frameInfo.pk == 0)
        {
            encoder.ႠႥႠ = 100;
        }
        else
        {
            // This is the share of cgu[0] as a percentage. With cgu {5, 10, 3, 2} it is 5·100/20 =
            // 25, and if all four are zero ႠႥႠ is left unchanged.
            int totalModes = encoder.cgu[0] + encoder.cgu[1] + encoder.cgu[2] + encoder.cgu[3];
            if (totalModes != 0)
            {
                encoder.ႠႥႠ = encoder.cgu[0] * 100 / totalModes;
            }
        }

        // The ratios are recomputed only when pk is nonzero and both ႣႣ and ႣႨ are zero.
        if (frameInfo.pk != 0 && frameInfo.ႣႣ == 0 && frameInfo.ႣႨ == 0)
        {
            int[] usage = encoder.cgu;
            int intraCount = usage[0];
            int interCount = usage[1] + usage[2] + usage[3];
            if (intraCount + interCount > 0)
            {
                // With cgu {5, 10, 3, 2}: ႼႷ = 5·255/20 = 63, ႼႳ = 10·255/15 = 170 and ႼႼ =
                // 3·255/5 = 153. Each result is held to at least 1, and 128 is used when its
                // divisor is zero.
                encoder.ႼႷ = intraCount * 255 / (intraCount + interCount);
                if (encoder.ႼႷ < 1)
                {
                    encoder.ႼႷ = 1;
                }

                if (frameInfo.pm > 0U || encoder.cds != 0)
                {
                    encoder.ႼႳ = interCount != 0 ? usage[1] * 255 / interCount : 128;
                    if (encoder.ႼႳ < 1)
                    {
                        encoder.ႼႳ = 1;
                    }

                    encoder.ႼႼ = usage[2] + usage[3] != 0 ? usage[2] * 255 / (usage[2] + usage[3]) : 128;
                    if (encoder.ႼႼ < 1)
                    {
                        encoder.ႼႼ = 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds one to cft and cfu at the indexes given by the two modes of the current lo entry. The
    /// counts build up until DecodeFrameStateMachine clears both arrays.
    /// </summary>
    internal static void CountContextSymbols(ref Encoder encoder, DecoderContext context)
    {
        MatrixHolder frame = context.Ⴓ;
        BlockIndex lumaMode = frame.lo[frame.Ⴃ].Ⴅ.Ⴗ;
        BlockIndex chromaMode = frame.lo[frame.Ⴃ].Ⴅ.Ⴄ;
        encoder.cft[(int)lumaMode]++;
        encoder.cfu[(int)chromaMode]++;
    }

    public static void NotifyFrameDecoded(TrackState state, DecoderContext context)
    {
        BitPacker.hw(context.Ⴓ);
        state.Allocator.Ⴍ(context.Ⴐ, context.mr, context.Ⴈ.sp.ny, context.Ⴈ.sp.Ⴃ, context.Ⴓ.Ⴐ, context.Ⴓ.Ⴓ, context.Ⴈ.sl);
        SendRemainingBlocks(context);
        ႤႳ(context);
        // EncodeMacroblockRecord runs when ႨႤ is 2, or when ႨႤ is nonzero and ႷႷ (set from
        // encoder.ႠႰ) is above 1.
        if (context.ႨႤ == 2 || (context.ႨႤ != 0 && context.ႷႷ > 1))
        {
            EncodeMacroblockRecord(context, state);
        }

        BitPacker.ႰႨ(state.Probe.Ⴄ, context.Ⴓ);
        state.Probe.Ⴅ.Ⴍ(state.Probe.Ⴅ, context.Ⴓ);
        // All 16 lk entries get the same lh.Ⴐ, derived from the current lo entry's Ⴅ.Ⴗ. Unlisted
        // values fall back to BlockData.Ⴈ, the same as BlockIndex.Ⴅ. ProcessBlocks later reads
        // this value as the mode.
        for (int index = 0; index < 16; index++)
        {
            MacroblockInfo block = context.Ⴓ.lk[index];
            switch (context.Ⴓ.lo[context.Ⴓ.Ⴃ].Ⴅ.Ⴗ)
            {
                case BlockIndex.Ⴅ:
                    block.lh.Ⴐ = BlockData.Ⴈ;
                    break;
                case BlockIndex.Ⴍ:
                    block.lh.Ⴐ = BlockData.Ⴐ;
                    break;
                case BlockIndex.Ⴃ:
                    block.lh.Ⴐ = BlockData.Ⴀ;
                    break;
                case BlockIndex.Ⴈ:
                    block.lh.Ⴐ = BlockData.Ⴃ;
                    break;
                default:
                    block.lh.Ⴐ = BlockData.Ⴈ;
                    break;
            }
        }
    }

    /// <summary>
    /// Follows the same order as NotifyFrameDecoded, but uses the sq/ss pair with stride so and the
    /// EncodeChromaBlocks branch, and sets no per-entry mode.
    /// </summary>
    public static void NotifyBlockDecoded(TrackState state, DecoderContext context)
    {
        BitPacker.ႣႣ(context.Ⴓ);
        state.Allocator.Ⴓ(context.Ⴐ, context.mr, context.Ⴈ.sq.ny, context.Ⴈ.sq.Ⴃ, context.Ⴈ.ss.ny, context.Ⴈ.ss.Ⴃ, context.Ⴓ.Ⴐ, context.Ⴓ.Ⴓ, context.Ⴈ.so);
        SendBlockPairs(context);
        ႤႠ(context);
        if (context.ႨႤ == 2 || (context.ႨႤ != 0 && context.ႷႷ > 1))
        {
            EncodeChromaBlocks(context, state);
        }

        BitPacker.ႰႷ(state.Probe.Ⴄ, context.Ⴓ);
        BitPacker.ႠႼ(state.Probe.Ⴅ, context.Ⴓ);
    }

    public static void ProcessBlocks(TrackState state, DecoderContext context)
    {
        MatrixHolder frame = context.Ⴓ;
        BitPacker.ႣႭ(frame);
        // Entry index pairs mt[index] with lk[index], so both arrays need at least 16 elements.
        for (int index = 0; index < 16; index++)
        {
            ChunkContext chunk = context.mt[index];
            MacroblockInfo block = frame.lk[index];
            RaiseBlockEvents(state, context, chunk, block, (int)block.lh.Ⴐ);
        }
    }

    /// <summary>
    /// Passes one entry through BitPacker, the allocator (width 16), context.np and ns, and then
    /// the probe (width 32), in that order.
    /// </summary>
    public static void RaiseBlockEvents(
        TrackState state,
        DecoderContext context,
        ChunkContext chunk,
        MacroblockInfo block,
        int mode)
    {
        BitPacker.ႰႰ(block, mode, block.ky, block.Ⴈ);
        state.Allocator.Ⴄ(chunk, block, 16);
        context.np(chunk.Ⴐ, chunk.Ⴗ, chunk.Ⴀ, chunk.Ⴃ, 32);
        context.ns(chunk, block);
        BitPacker.ႰႰ(state.Probe.Ⴄ, block, 32);
        state.Probe.Ⴅ.cis(new HandleRef(block.ky, block.Ⴈ), block.kz, block.Ⴃ, new HandleRef(block.lf, block.Ⴄ), block.lg);
    }
}
