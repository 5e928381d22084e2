/*
 * Builds a fresh coder state from source parameters, then offers small operations on that state.
 * DecodeFrame allocates an EncoderState, sets b.cau.Ⴃ.pn to 1, fills defaults, byte buffers, band
 * tables and five cfg slots, and sets pn back to 0 before returning. SetFrameSize and
 * ConfigureChannels accept only values up to 7. NotifyPacket and NotifyReversedPacket pick one
 * stored packet by sample flag and pass it to DecoderContext.sz with the caller's context, in
 * opposite argument order. RenderBlock and ProcessHeader run per block, and ProcessHeader's return
 * value tells the caller whether the block goes on.
 */
using System;

namespace Codec
{
    internal static partial class BlockCoder
    {
        /// <summary>
        /// Shared by every state: DecodeFrame copies it into each new state's cfn over its full
        /// Length, so it must be assigned before the first DecodeFrame call.
        /// </summary>
        public static int[] CopyTable;
        internal static readonly int[] ReferenceIndexes;
        /// <summary>
        /// Fields read later in this method, such as ceg, ႨႣ and the values under cax, are not
        /// assigned here, so they must already be set by the constructor, ApplyConfig or the other
        /// calls made before the defaults block.
        /// </summary>
        public static EncoderState DecodeFrame(SourceParams a)
        {
            EncoderState b = new EncoderState();
            if (b == null)
                return null;
            BlockInfo info = b.cau;
            b.cau.Ⴃ.pn = 1;
            ArrayHelpers.ႥႥ(b.cau);
            ႥႷ(b);
            ApplyConfig(b, a);
            ArrayHelper.Ⴃ<System.Array, System.Array>(CopyTable, b.cfn, CopyTable.Length, 835, 883);
            {
                b.cau.qw = 0;
                b.ႷႣ = 0;
                b.ႷႷ = 0;
                b.ႣႣ = 0;
                b.ႣႭ = 0;
                b.ႣႼ = 0;
                b.ႼႨ = 128;
                b.ceh = 128;
                b.ႼႰ = 63;
                b.cek[0] = 1;
                b.cek[1] = 1;
                b.cek[2] = 1;
                b.cek[3] = 1;
                b.cau.qo[3] = 1;
                b.ႷႥ = 0;
                b.ႷႠ = BitstreamLimits.Ⴍ;
                b.cbl = 0;
                b.cbm = 0;
                b.cbn = 0;
                // Both buffers hold one byte per cell of ႷႷ times ႷႭ; with 16 and 9 each gets 144
                // bytes.
                b.ceu = new System.Byte[((b.cau.ႷႷ) * (b.cau.ႷႭ))];
                b.cex = new System.Byte[((b.cau.ႷႷ) * (b.cau.ႷႭ))];
                ArrayHelpers.ႷႭ(((System.Byte[])(b.cex)), 0, 1, ((b.cau.ႷႷ) * (b.cau.ႷႭ)));
                b.cey = 0;
                // Sized at 15 bytes per unit of ႷႤ.
                b.ceb = new System.Byte[(15 * (b.cau.ႷႤ))];
                b.ႤႣႣ = b.cax.ႠႣ;
                // Integer division by 40 of the same cell count, so 144 cells give 3.
                b.ႤႣႷ = (b.cau.ႷႷ) * (b.cau.ႷႭ) / 40;
                b.ႤႣႭ = 0;
                b.ႤႣႠ = 32;
                // cez exists only when cax.ႠႣ is nonzero, and is null otherwise, so any code that
                // reads it has to check for null first.
                if (b.ႤႣႣ != 0)
                {
                    b.cez = new System.Byte[((b.cau.ႷႷ) * (b.cau.ႷႭ))];
                }
                else
                {
                    b.cez = null;
                }
                b.cbu = 8;
                b.cbv = ((System.UInt32)(b.cax.rv));
                b.cbg = BitFlags.oq;
                b.cbh = BitFlags.oq;
                b.cau.ႣႣ = 0;
                b.ႤႷႤ = DefaultMode.ႭႼ;
                b.ႣႣ = 0;
                b.cda = 1;
                b.ႥႷ = 0;
                b.ႭႭ = b.cax.ႤႥ;
                b.ႭႠ = 0;
                b.ႭႥ = 0;
                b.ႥႣ = 0;
                b.cdg = 0;
                b.cdh = 0;
                b.cdi = 0;
                b.ႥႰ = 4;
                b.ccu = 1;
                b.ccv = 1;
                b.ccw = 1;
                b.ccx = 1;
                // Both indexes copy their start values from nf and ni into ng and nj and set nh
                // and nk to 1024; InitBandTables then works on nj.
                b.cat.ng[0] = b.cat.nf[0];
                b.cat.nh[0] = 1024;
                b.cat.ng[1] = b.cat.nf[1];
                b.cat.nh[1] = 1024;
                b.cat.nj[0] = b.cat.ni[0];
                b.cat.nk[0] = 1024;
                b.cat.nj[1] = b.cat.ni[1];
                b.cat.nk[1] = 1024;
                InitBandTables(b.cat.nj);
                {
                    int i;
                    // Every entry of cdb and cdc below BitstreamLimits.Ⴅ gets the same pair of
                    // values.
                    for (i = 0; i < BitstreamLimits.Ⴅ; i++)
                    {
                        {
                            b.cdb[i] = b.ႭႣ;
                            b.cdc[i] = ((System.Int32)(b.cdd));
                        }
                    }
                }
                b.ccb[0] = 15;
                b.ccb[1] = 15;
                b.cea = a.rx;
                // ceg picks the extra setup: 1 calls ႳႼ, 2 derives ႰႠ, and any other value skips
                // both. For 2, if ႳႠ returns 4 and a.rw.Ⴄ[0] is 20, ႰႠ becomes 20 / 4 - 1 = 4,
                // with integer division.
                if (b.ceg == 1)
                {
                    ႳႼ(ref b);
                }
                else if (b.ceg == 2)
                {
                    int f = ႳႠ((System.UInt32)(b.cau.ႷႤ));
                    int l = a.rw.Ⴄ[0] / f;
                    b.ႰႠ = l - 1;
                    ResetContext(ref b);
                }
                if (b.ႨႣ == 2)
                {
                    b.cef = 0;
                    b.ႰႼ = 0;
                    b.ႨႳ = 0;
                }
                ႰႭ(ref b);
                {
                    int i;
                    for (i = 0; i < BitstreamLimits.ႣႷ; i++)
                    {
                        b.ccd[i] = 128;
                    }
                }
                ႳႤ(ref b);
                // Slot 4 takes all eight fields from cft.Ⴗ. Slots 0, 2 and 3 get null in Ⴀ, cgj
                // and cgk. Slot 1 gets null only in cgj and cgk, and this method leaves its Ⴀ as
                // it was.
                b.cfg[4].Ⴐ = b.cft.Ⴗ.Ⴈ;
                b.cfg[4].Ⴗ = b.cft.Ⴗ.Ⴍ;
                b.cfg[4].Ⴅ = b.cft.Ⴗ.cgv;
                b.cfg[4].Ⴀ = b.cft.Ⴗ.cgw;
                b.cfg[4].cgj = b.cft.Ⴗ.cgx;
                b.cfg[4].cgk = b.cft.Ⴗ.cgy;
                b.cfg[4].Ⴄ = b.cft.Ⴗ.chg;
                b.cfg[4].cgl = b.cft.Ⴗ.chl;
                b.cfg[0].Ⴐ = b.cft.Ⴗ.Ⴐ;
                b.cfg[0].Ⴗ = b.cft.Ⴗ.cgq;
                b.cfg[0].Ⴅ = b.cft.Ⴗ.cgu;
                b.cfg[0].Ⴀ = null;
                b.cfg[0].cgj = null;
                b.cfg[0].cgk = null;
                b.cfg[0].Ⴄ = b.cft.Ⴗ.chh;
                b.cfg[0].cgl = b.cft.Ⴗ.chm;
                b.cfg[1].Ⴐ = b.cft.Ⴗ.Ⴅ;
                b.cfg[1].Ⴗ = b.cft.Ⴗ.Ⴃ;
                b.cfg[1].Ⴅ = b.cft.Ⴗ.cgt;
                b.cfg[1].cgj = null;
                b.cfg[1].cgk = null;
                b.cfg[1].Ⴄ = b.cft.Ⴗ.chi;
                b.cfg[1].cgl = b.cft.Ⴗ.chn;
                b.cfg[2].Ⴐ = b.cft.Ⴗ.Ⴀ;
                b.cfg[2].Ⴗ = b.cft.Ⴗ.Ⴄ;
                b.cfg[2].Ⴅ = b.cft.Ⴗ.cgs;
                b.cfg[2].Ⴀ = null;
                b.cfg[2].cgj = null;
                b.cfg[2].cgk = null;
                b.cfg[2].Ⴄ = b.cft.Ⴗ.chj;
                b.cfg[2].cgl = b.cft.Ⴗ.cho;
                b.cfg[3].Ⴐ = b.cft.Ⴗ.Ⴗ;
                b.cfg[3].Ⴗ = b.cft.Ⴗ.Ⴓ;
                b.cfg[3].Ⴅ = b.cft.Ⴗ.cgr;
                b.cfg[3].Ⴀ = null;
                b.cfg[3].cgj = null;
                b.cfg[3].cgk = null;
                b.cfg[3].Ⴄ = b.cft.Ⴗ.chk;
                b.cfg[3].cgl = b.cft.Ⴗ.chp;
                b.cfe = b.cft.caq.Ⴀ;
                b.cff = b.cft.caq.Ⴃ;
                b.ႤႣႤ = 1;
                b.cbf = 0;
                b.ceo[0] = b.cau.ႷႤ;
                ApplyScaleFactors(b);
                // Runs after ApplyScaleFactors. The copies that follow move values within info
                // itself, qi into qh and ႣႤ into ႭႼ.
                ArrayHelpers.ႭႰ(info);
                info.pz = Polarity.Negative;
                info.qh = info.qi;
                info.ႭႼ = info.ႣႤ;
                b.cau.Ⴃ.pn = 0;
                return b;
            }
        }
        public static void ResetSequence(int a)
        {
        }
        internal static System.UInt64 ReadBitsLong(System.Byte[] a, int b, System.Byte[] c, int d, System.UInt32 f, System.UInt32 i, BitReader2 l)
        {
            return 0;
        }
        internal static void InitializeContext(ref EncoderState a)
        {
        }
        /// <summary>
        /// Only the upper bound is checked: a value above 7 returns -1 with the state unchanged,
        /// while any value up to 7, negatives included, is stored and gives 0.
        /// </summary>
        public static int SetFrameSize(ref EncoderState a, int b)
        {
            // m refers to the same object as a, so writes through m change the caller's state.
            EncoderState m = a;
            if (!(b <= 7))
                return -1;
            m.ႤႳႠ = b;
            return 0;
        }
        /// <summary>
        /// Bit 1 sets ႣႷ, bit 2 sets ႣႭ and bit 4 sets ႣႣ; a value of 5 yields 1, 0, 1. All three
        /// are cleared first, so flags from an earlier call do not stay set.
        /// </summary>
        public static int ConfigureChannels(ref EncoderState a, int b)
        {
            EncoderState m = a;
            if (!(b <= 7))
            {
                return -1;
            }
            m.cau.ႣႭ = 0;
            m.cau.ႣႣ = 0;
            {
                m.cau.ႣႷ = 0;
                if ((b & 1) != 0)
                {
                    m.cau.ႣႷ = 1;
                }
                if ((b & 2) != 0)
                {
                    m.cau.ႣႭ = 1;
                }
                if ((b & 4) != 0)
                {
                    m.cau.ႣႣ = 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// SyncSample selects ps[pv], Dependent selects ps[Ⴓ] and Redundant selects ps[pw]. Any
        /// other flag returns -1 before anything is copied.
        /// </summary>
        public static int NotifyPacket(ref EncoderState a, SampleFlags b, DecoderContext c)
        {
            int i;
            EncoderState f = a;
            BlockInfo l = f.cau;
            if (b == SampleFlags.SyncSample)
            {
                i = l.pv;
            }
            else if (b == SampleFlags.Dependent)
            {
                i = l.Ⴓ;
            }
            else if (b == SampleFlags.Redundant)
            {
                i = l.pw;
            }
            else
            {
                return -1;
            }
            {
                DecoderContext.sz(l.ps[i], c);
                return 0;
            }
        }
        /// <summary>
        /// Uses the same packet selection as NotifyPacket but passes the caller's context as the
        /// first argument of DecoderContext.sz.
        /// </summary>
        public static int NotifyReversedPacket(ref EncoderState a, SampleFlags b, DecoderContext c)
        {
            int i;
            EncoderState f = a;
            BlockInfo l = f.cau;
            if (b == SampleFlags.SyncSample)
            {
                i = l.pv;
            }
            else if (b == SampleFlags.Dependent)
            {
                i = l.Ⴓ;
            }
            else if (b == SampleFlags.Redundant)
            {
                i = l.pw;
            }
            else
            {
                return -1;
            }
            {
                DecoderContext.sz(c, l.ps[i]);
                return 0;
            }
        }
        /// <summary>
        /// The value is stored without any range check, and the method returns 0 in every case.
        /// </summary>
        public static int SetPacketFlag(ref EncoderState a, int b)
        {
            EncoderState m = a;
            m.cau.ႣႳ = b;
            return 0;
        }
        /// <summary>
        /// When cau.Ⴍ is 0 and either pq is 0 or the block's Ⴄ or Ⴗ differs from ta or tc of packet
        /// ps[pv], a is passed to sz with cbd and cay is pointed at cbd. Otherwise cay keeps its
        /// earlier target before the final helper call.
        /// </summary>
        internal static void RenderBlock(DecoderContext a, ref EncoderState b)
        {
            object c = b.cau;
            if (((c as BlockInfo).Ⴍ == 0) && (((c as BlockInfo).pq == 0) || (((BlockInfo)c).Ⴄ != ((BlockInfo)c).ps[(c as BlockInfo).pv].ta) || (((BlockInfo)c).Ⴗ != (c as BlockInfo).ps[((BlockInfo)c).pv].tc)))
            {
                DecoderContext.sz(a, b.cbd);
                b.cay = b.cbd;
            }
            ArrayHelpers.Ⴜ(b.cay, (c as BlockInfo).Ⴄ, (c as BlockInfo).Ⴗ);
        }
        internal static void ResetBuffers2(ref EncoderState a)
        {
        }
        /// <summary>
        /// Returns 1 after setting ႣႤ. It returns 0 only when qw is nonzero, bit 0 of Ⴜ is clear,
        /// qa is nonzero and cdg is still nonzero after UpdateRateState; cdg is then set to
        /// BitFlags.oq and cdh counts the case.
        /// </summary>
        internal static int ProcessHeader(ref EncoderState a)
        {
            object b = a.cau;
            if ((b as BlockInfo).qw == 0)
            {
                if (a.ceg == 2)
                {
                    ApplyRateControl(ref a);
                }
                else
                {
                    // Half of cax.Ⴀ. For 200 this gives 100, and the tripling below makes it 300.
                    a.ႤႼ = a.cax.Ⴀ / 2;
                }
                if (a.cax.ႠႣ == 1 || a.ႨႣ == 2)
                {
                    a.ႤႼ *= 3;
                }
                (b as BlockInfo).qa = Polarity.Negative;
            }
            else
            {
                // Bit 0 of Ⴜ resets buffers and history and skips rate control, so ႤႼ keeps the
                // value it already had.
                if ((((BlockInfo)b).Ⴜ & 1) != 0)
                {
                    (b as BlockInfo).qa = Polarity.Negative;
                    ResetBuffers2(ref a);
                    ClearHistory(ref a);
                }
                else if ((int)((BlockInfo)b).qa == 0)
                {
                    ApplyRateControl(ref a);
                }
                else
                {
                    (b as BlockInfo).qa = Polarity.Positive;
                    UpdateRateState(ref a);
                    if (a.cdg != 0)
                    {
                        a.cdg = BitFlags.oq;
                        a.cdh++;
                        return 0;
                    }
                }
            }
            // For ႤႼ 300 and ႷႤ 100 this gives 300 * 256 / 100 = 768.
            a.ႣႤ = a.ႤႼ * 256 / a.cau.ႷႤ;
            return 1;
        }
    }
}
