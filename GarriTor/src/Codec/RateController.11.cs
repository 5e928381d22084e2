/*
 * Builds and configures an Encoder from a HeaderSnapshot, and provides the small operations later
 * applied to that Encoder and to its BlockContext cdf. BuildDecoderState allocates per-cell byte
 * arrays sized ႳႳ×ႳႨ and seeds counters, limits and tables. It chooses an extra setup path by ႼႰ,
 * copies fields of cic.Ⴄ into the chp entries, and wraps the whole setup between setting cdf.Ⴓ.Ⴃ
 * to 1 and back to 0. The setters return 0 on success and -1 for out-of-range input. The plane
 * helpers map a ScanPlane to an index into cdf.pd, and ProcessTransfer and StepDecoder run per
 * step on the same state.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Codec;

namespace Codec
{
    internal static partial class RateController
    {
        public static Encoder BuildDecoderState(HeaderSnapshot header)
        {
            Int32 index;
            Int32 bits;
            Int32 count;
            Encoder state;
            BlockContext frame;

            state = new Encoder();

            // frame is taken from state.cdf at the start and is used only by the closing steps
            // after ႰႨ(state).
            frame = state.cdf;
            // Stays 1 for the whole setup and is cleared again just before the return.
            state.cdf.Ⴓ.Ⴃ = 1;

            BitPacker.ႠႠ(state.cdf);

            ႣႤ(state);
            DecodeSlice(state, header);

            XmlSelectBox.Ⴅ<System.Array, System.Array>(ScaleOffsets, state.chw, ScaleOffsets.Length, 475, 'ǃ');

            state.cdf.qg = 0U;

            state.ႣႤ = 0;
            state.ႣႣ = 0;

            state.ႤႤ = 0;
            state.ႤႨ = 0;
            state.ႤႼ = 0;

            state.ႼႳ = 128;
            state.ႼႼ = 128;
            state.ႼႷ = 63;

            state.cgt[0] = 1;
            state.cgt[1] = 1;
            state.cgt[2] = 1;
            state.cgt[3] = 1;
            state.cdf.py[3] = 1;

            state.ႣႰ = 0;
            state.ႣႭ = NumericBounds.ShortBound04;
            state.cdw = 0;
            state.cdx = 0;

            state.cdy = 0;
            // chd and chg each get one byte per ႳႳ×ႳႨ cell, so 40×30 gives 1200 bytes apiece.
            state.chd = new Byte[state.cdf.ႳႳ * state.cdf.ႳႨ];

            state.chg = new Byte[state.cdf.ႳႳ * state.cdf.ႳႨ];

            // chg is passed to BitPacker.ႰႷ with byte value 1 and its full cell count.
            BitPacker.ႰႷ(state.chg, 0, (Byte)1, state.cdf.ႳႳ * state.cdf.ႳႨ);

            state.chh = 0U;
            // Fifteen bytes per ႳႠ, so ႳႠ = 10 gives 150.
            state.cgn = new Byte[15 * state.cdf.ႳႠ];

            state.ႠႤႤ = state.cdi.ႰႭ;
            // Integer division truncates: 1200 cells give 30, and fewer than 40 cells give 0.
            state.ႠႤႣ = state.cdf.ႳႳ * state.cdf.ႳႨ / 40;

            state.ႠႤႨ = 0;
            state.ႠႤႭ = 32;

            // chi exists only when ႠႤႤ, copied from cdi.ႰႭ, is nonzero; otherwise it is null, so
            // any reader of chi must handle null.
            if (state.ႠႤႤ != 0)
            {
                state.chi = new Byte[state.cdf.ႳႳ * state.cdf.ႳႨ];
            }
            else
            {
                state.chi = null;
            }

            state.cee = 8U;
            state.cef = (UInt32)state.cdi.rf;
            state.cdr = RateLimits.og;

            state.cds = RateLimits.og;
            state.cdf.ႣႣ = 0;
            state.ႠႣႠ = FlagTable.Group5Flag10;

            state.ႤႤ = 0;
            state.cfg = 1L;
            state.cfh = 0L;

            state.ႨႨ = state.cdi.ႠႥ;
            state.ႨႭ = 0;
            state.ႨႰ = 0;

            state.cfn = 0L;
            state.ႰႨ = 0;
            state.ႰႭ = 0;

            state.cfr = 0;
            state.cfs = 4;

            state.cfa = 1d;
            state.cfb = 1d;
            state.cfc = 1d;
            state.cfd = 1d;

            // Entries 0 and 1 of nc and nf are taken from nb and ne, with nd and ng set to 1024;
            // FillCostTables then works on nf.
            state.cde.nc[0] = state.cde.nb[0];
            state.cde.nd[0] = 1024;
            state.cde.nc[1] = state.cde.nb[1];
            state.cde.nd[1] = 1024;

            state.cde.nf[0] = state.cde.ne[0];
            state.cde.ng[0] = 1024;
            state.cde.nf[1] = state.cde.ne[1];
            state.cde.ng[1] = 1024;

            FillCostTables(state.cde.nf);

            // Each of the first ShortBound08 slots of cfi and cfj starts with the same pair of
            // values.
            for (index = 0; index < NumericBounds.ShortBound08; index++)
            {
                state.cfi[index] = state.ႨႤ;
                state.cfj[index] = (Int32)state.cfk;
            }

            state.cel[0] = 15U;
            state.cel[1] = 15U;

            state.cgm = header.Table;

            // ႼႰ selects the extra setup: 1 runs NormalizeState, 2 derives ႷႭ and runs
            // StartEncoding, and any other value skips both.
            if (state.ႼႰ == 1)
            {
                NormalizeState(ref state);
            }
            else if (state.ႼႰ == 2)
            {
                // With ckf[0] = 100 and bits = 8, count is 12 and ႷႭ becomes 11; if bits is 0 the
                // integer division throws DivideByZeroException.
                bits = ComputeBits((UInt32)state.cdf.ႳႠ);
                count = header.Payload.ckf[0] / bits;

                state.ႷႭ = count - 1;
                StartEncoding(ref state);
            }

            // These three fields are zeroed only when ႳႤ is 2, before InitializeRateTables runs.
            if (state.ႳႤ == 2)
            {
                state.cgq = 0U;
                state.ႷႼ = 0;
                state.ႳႥ = 0;
            }

            InitializeRateTables(ref state);

            for (index = 0; index < NumericBounds.ShortBound11; index++)
            {
                state.cen[index] = 128;
            }

            ႠႨ(ref state);

            // chp[4] takes all eight fields from cic.Ⴄ, while chp[0] to chp[3] take five and set
            // the rest to null; chp[1] leaves its Ⴄ unset.
            state.chp[4].Ⴐ = state.cic.Ⴄ.Size;
            state.chp[4].cip = state.cic.Ⴄ.Label;
            state.chp[4].Ⴅ = state.cic.Ⴄ.Step;
            state.chp[4].Ⴄ = state.cic.Ⴄ.Owner;
            state.chp[4].Ⴓ = state.cic.Ⴄ.Parent;
            state.chp[4].Ⴈ = state.cic.Ⴄ.Sibling;
            state.chp[4].Ⴗ = state.cic.Ⴄ.Alpha;
            state.chp[4].ciq = state.cic.Ⴄ.Start;

            state.chp[0].Ⴐ = state.cic.Ⴄ.Offset;
            state.chp[0].cip = state.cic.Ⴄ.Cursor;
            state.chp[0].Ⴅ = state.cic.Ⴄ.Phase;
            state.chp[0].Ⴄ = null;
            state.chp[0].Ⴓ = null;
            state.chp[0].Ⴈ = null;
            state.chp[0].Ⴗ = state.cic.Ⴄ.Beta;
            state.chp[0].ciq = state.cic.Ⴄ.Finish;

            state.chp[1].Ⴐ = state.cic.Ⴄ.Index;
            state.chp[1].cip = state.cic.Ⴄ.Buffer;
            state.chp[1].Ⴅ = state.cic.Ⴄ.Seed;
            state.chp[1].Ⴓ = null;
            state.chp[1].Ⴈ = null;
            state.chp[1].Ⴗ = state.cic.Ⴄ.Gamma;
            state.chp[1].ciq = state.cic.Ⴄ.Anchor;

            state.chp[2].Ⴐ = state.cic.Ⴄ.Level;
            state.chp[2].cip = state.cic.Ⴄ.Target;
            state.chp[2].Ⴅ = state.cic.Ⴄ.Tag;
            state.chp[2].Ⴄ = null;
            state.chp[2].Ⴓ = null;
            state.chp[2].Ⴈ = null;
            state.chp[2].Ⴗ = state.cic.Ⴄ.Delta;
            state.chp[2].ciq = state.cic.Ⴄ.Pivot;

            state.chp[3].Ⴐ = state.cic.Ⴄ.Mode;
            state.chp[3].cip = state.cic.Ⴄ.Source;
            state.chp[3].Ⴅ = state.cic.Ⴄ.Code;
            state.chp[3].Ⴄ = null;
            state.chp[3].Ⴓ = null;
            state.chp[3].Ⴈ = null;
            state.chp[3].Ⴗ = state.cic.Ⴄ.Epsilon;
            state.chp[3].ciq = state.cic.Ⴄ.Bound;

            state.chn = state.cic.cdc.Ⴐ;
            state.cho = state.cic.cdc.Ⴄ;

            state.ႠႤႠ = 1;
            state.cdq = 0;
            // cgx[0] starts at the per-row count ႳႠ also used for cgn above.
            state.cgx[0] = state.cdf.ႳႠ;

            ႰႨ(state);

            // After ႰႨ, frame is passed to BitPacker.ႤႰ, then pr copies ps and ႨႼ copies ႣႠ.
            BitPacker.ႤႰ(frame);
            frame.pj = Defaults.Ⴄ;
            frame.pr = frame.ps;

            frame.ႨႼ = frame.ႣႠ;
            state.cdf.Ⴓ.Ⴃ = 0;

            return state;
        }

        public static void ResetTimer(Int32 value)
        {

        }

        internal static UInt64 ReadBlockSize(Byte[] source, Int32 sourceOffset, Byte[] target, Int32 targetOffset, UInt32 width, UInt32 height, StringTable table)
        {
            return 0;
        }

        internal static void ReleaseState(ref Encoder encoder)
        {
        }

        public static Int32 SetFrameIndex(ref Encoder encoder, Int32 index)
        {
            Encoder c;
            Int32 limit;

            c = encoder;
            limit = 7;

            // Indices above 7 return -1 and store nothing; negative values are not rejected.
            if (index > limit)
            {
                return -1;
            }

            c.ႠႥႭ = index;

            return 0;
        }

        public static Int32 ApplyFlags(ref Encoder encoder, Int32 flags)
        {
            Encoder c = encoder;

            // Values above 7 return -1 and leave all three fields unchanged.
            if (flags > 7)
            {
                return -1;
            }

            // All three fields are cleared first, so any bit absent from flags leaves its field at
            // 0; flags = 5 sets ႣႳ and ႣႣ to 1 and ႣႨ to 0.
            c.cdf.ႣႨ = 0;
            c.cdf.ႣႣ = 0;

            c.cdf.ႣႳ = 0;
            if ((flags & 1) != 0)
            {
                c.cdf.ႣႳ = 1;
            }

            if ((flags & 2) != 0)
            {
                c.cdf.ႣႨ = 1;
            }

            if ((flags & 4) != 0)
            {
                c.cdf.ႣႣ = 1;
            }

            return 0;
        }

        public static Int32 NotifyPlane(ref Encoder encoder, ScanPlane plane, EventHub hub)
        {
            Encoder i;
            BlockContext f;
            Int32 l;

            i = encoder;

            f = i.cdf;

            // Ⴄ picks index Ⴍ, Ⴐ picks pf, and Ⴓ picks pg into cdf.pd; any other plane returns -1
            // without invoking the hub.
            if (plane == ScanPlane.Ⴄ)
            {
                l = f.Ⴍ;
            }
            else if (plane == ScanPlane.Ⴐ)
            {
                l = f.pf;
            }
            else if (plane == ScanPlane.Ⴓ)
            {
                l = f.pg;
            }
            else
            {
                return -1;
            }

            // The pd entry is the first argument and the hub the second; NotifyPlaneReverse uses
            // the same mapping with the arguments swapped.
            EventHub.si.Invoke(f.pd[l], hub);
            return 0;
        }

        public static Int32 NotifyPlaneReverse(ref Encoder encoder, ScanPlane plane, EventHub hub)
        {
            Encoder i;
            BlockContext f;
            Int32 l;

            i = encoder;
            f = i.cdf;

            if (plane == ScanPlane.Ⴄ)
            {
                l = f.Ⴍ;
            }
            else if (plane == ScanPlane.Ⴐ)
            {
                l = f.pf;
            }
            else if (plane == ScanPlane.Ⴓ)
            {
                l = f.pg;
            }
            else
            {
                return -1;
            }

            EventHub.si.Invoke(hub, f.pd[l]);

            return 0;
        }

        public static Int32 SetPriority(ref Encoder encoder, Int32 priority)
        {
            Encoder c;
            BlockContext d;

            c = encoder;
            d = c.cdf;

            // Any value is accepted without a range check, and the method always returns 0.
            d.ႣႰ = priority;

            return 0;
        }

        internal static void ProcessTransfer(EventHub hub, ref Encoder encoder)
        {
            BlockContext d;

            d = encoder.cdf;

            // When pb is 0, the callback fires only if Ⴃ is 0, Ⴀ matches pd[Ⴍ].sj and pa differs
            // from pd[Ⴍ].sk; cdj becomes cdo in this branch whether or not it fired.
            if (d.pb == 0)
            {
                if (d.Ⴃ == 0
                    && d.Ⴀ == d.pd[d.Ⴍ].sj
                    && d.pa != d.pd[d.Ⴍ].sk)
                {
                    EventHub.si.Invoke(hub, encoder.cdo);
                }

                encoder.cdj = encoder.cdo;
            }

            // Runs on every call with the current cdj, Ⴀ and pa.
            BitPacker.Ⴜ(encoder.cdj, d.Ⴀ, d.pa);
        }

        internal static void FlushState2(ref Encoder encoder)
        {
        }

        internal static Int32 StepDecoder(ref Encoder encoder)
        {
            BlockContext cdf = encoder.cdf;

            // Four cases in order: qg of 0, an odd Ⴜ, a nonzero pk, and otherwise a plain
            // AdjustParameters.
            if (cdf.qg == 0)
            {
                if (encoder.ႼႰ == 2)
                {
                    AdjustParameters(ref encoder);
                }
                else
                {
                    // With cdi.Ⴐ = 1000 this gives 500, which the tripling below raises to 1500.
                    encoder.ႠႼ = encoder.cdi.Ⴐ / 2;
                }

                if (encoder.cdi.ႰႭ == 1 || encoder.ႳႤ == 2)
                {
                    encoder.ႠႼ *= 3;
                }

                cdf.pk = Defaults.Ⴄ;
            }
            else if ((cdf.Ⴜ & 1) != 0)
            {
                cdf.pk = Defaults.Ⴄ;

                FlushState2(ref encoder);
                ႤႭ(ref encoder);
            }
            else if (cdf.pk != 0)
            {
                // Only this branch returns 0, so it leaves ႤႠ unchanged.
                cdf.pk = Defaults.Ⴃ;

                ႤႼ(ref encoder);

                if (encoder.ႰႨ == 0)
                {
                    // When ႰႨ has reached 0, it is reloaded with RateLimits.og and ႰႭ counts the
                    // reload.
                    encoder.ႰႨ = RateLimits.og;

                    encoder.ႰႭ++;
                }

                return 0;
            }
            else
            {
                AdjustParameters(ref encoder);
            }

            // With ႠႼ = 1500 and ႳႠ = 10, ႤႠ = 1500×256/10 = 38400.
            encoder.ႤႠ = encoder.ႠႼ * 256 / encoder.cdf.ႳႠ;

            return 1;
        }
    }
}
