/*
 * Configures an encoder from a source parameter object and fills two symmetric lookup tables.
 * ApplyRateControl stores the parameters on the state and then clamps and remaps them in place, so
 * the caller's object is changed too. It derives rates and sizes, and resets counters. It also
 * copies settings into the BlockInfo held in the state, and resizes buffers when the 16-aligned
 * frame size changes. InitBandTables writes the same values into both rows around a centre index
 * of 1024.
 */
namespace Codec
{
    internal static partial class BlockCoder
    {
        public static void ApplyRateControl(ref EncoderState a, SourceParams b)
        {
            int i = 0;
            int l = 0;
            int n = 0;
            int p = 0;
            EncoderState c = a;
            // A null state or null parameters leaves everything unchanged. The null state is
            // checked before any field is read.
            if (c == null)
            {
                return;
            }

            object d = c.cau;
            if (b == null)
            {
                return;
            }

            // The array helper runs only when this value actually changes.
            if ((d as BlockInfo).ႣႼ != b.Ⴓ)
            {
                (d as BlockInfo).ႣႼ = b.Ⴓ;
                ArrayHelpers.ႥႰ(d as BlockInfo);
            }

            // b itself is stored, so every clamp and mapping below on c.cax also writes into the
            // caller's object.
            c.cax = b;
            // A value outside 0 to 5 leaves ceg and ႨႣ as they were. Cases 0, 1 and 4 also clamp
            // Ⴃ, to ±16 or ±5.
            switch (c.cax.Ⴗ)
            {
                case 0:
                    c.ceg = 0;
                    c.ႨႣ = 2;
                    if (c.cax.Ⴃ < -16)
                    {
                        c.cax.Ⴃ = -16;
                    }

                    if (c.cax.Ⴃ > 16)
                    {
                        c.cax.Ⴃ = 16;
                    }

                    break;
                case 1:
                    c.ceg = 0;
                    c.ႨႣ = 1;
                    if (c.cax.Ⴃ < -5)
                    {
                        c.cax.Ⴃ = -5;
                    }

                    if (c.cax.Ⴃ > 5)
                    {
                        c.cax.Ⴃ = 5;
                    }

                    break;
                case 2:
                    c.ceg = 0;
                    c.ႨႣ = 0;
                    break;
                case 3:
                    c.ceg = 1;
                    c.ႨႣ = 1;
                    break;
                case 4:
                    c.ceg = 2;
                    c.ႨႣ = 1;
                    if (c.cax.Ⴃ < -5)
                    {
                        c.cax.Ⴃ = -5;
                    }

                    if (c.cax.Ⴃ > 5)
                    {
                        c.cax.Ⴃ = 5;
                    }

                    break;
                case 5:
                    c.ceg = 2;
                    c.ႨႣ = 0;
                    break;
            }

            if (c.ceg == 0)
            {
                c.ႼႳ = 1;
            }

            // These source values index CodeMap directly, so each must be a valid non-negative
            // index.
            c.cax.ႤႥ = CodeMap[b.ႤႥ];
            c.cax.ႤႼ = CodeMap[b.ႤႼ];
            // The four fields below are set only when ႤႷ is non-negative. A negative source value
            // falls back to CodeMap[0].
            if (b.ႤႷ >= 0)
            {
                // b.ႤႥ was mapped above (c.cax is b), so it is taken as it is, not mapped twice.
                if (b.ႤႥ >= 0)
                {
                    c.cax.ႤႷ = b.ႤႥ;
                }
                else
                {
                    c.cax.ႤႷ = CodeMap[0];
                }

                if (b.ႠႳ >= 0)
                {
                    c.cax.ႠႳ = CodeMap[b.ႠႳ];
                }
                else
                {
                    c.cax.ႠႳ = CodeMap[0];
                }

                if (b.ႠႤ >= 0)
                {
                    c.cax.ႠႤ = CodeMap[b.ႠႤ];
                }
                else
                {
                    c.cax.ႠႤ = CodeMap[0];
                }

                if (b.ႠႭ >= 0)
                {
                    c.cax.ႠႭ = CodeMap[b.ႠႭ];
                }
                else
                {
                    c.cax.ႠႭ = CodeMap[0];
                }
            }

            c.ႷႠ = c.cax.ႭႼ != 0 ? c.cax.ႭႼ : BitFlags.oo;
            c.ႤႳႠ = 7;
            (d as BlockInfo).ႣႭ = 0;
            ((BlockInfo)d).ႣႷ = 1;
            ((BlockInfo)d).ႣႳ = 1;
            // Only values 0 to 3 are cast to Priority. Any other value keeps the previous
            // priority.
            if (c.cax.ႠႰ >= 0 && c.cax.ႠႰ <= 3)
            {
                ((BlockInfo)d).qy = (Priority)c.cax.ႠႰ;
            }

            // The arrays are cleared first, and then each of the BitFlags.ႷႼ entries of cew is
            // seeded with ႠႨ.
            ClearStateArrays(c);
            for (int f = 0; f < BitFlags.ႷႼ; f++)
            {
                c.cew[f] = c.cax.ႠႨ;
            }

            if (c.cax.ႤႷ > BitFlags.ႷႠ)
            {
                c.cax.ႤႷ = BitFlags.ႷႠ;
            }

            if (c.cax.ႤႭ == 1)
            {
                c.cax.ႤႰ = 60000;
                c.cax.ႤႨ = 60000;
                c.cax.ႤႣ = 240000;
            }
            else
            {
                // Ⴀ is scaled in place. A zero ႤႨ or ႤႣ defaults to one eighth of it, so 800
                // becomes 800000 and then 100000.
                c.cax.Ⴀ *= 1000;
                c.cax.ႤႰ = ႨႣ(c.cax.ႤႰ, c.cax.Ⴀ, 1000);
                if (c.cax.ႤႨ == 0)
                {
                    c.cax.ႤႨ = c.cax.Ⴀ / 8;
                }
                else
                {
                    c.cax.ႤႨ = ႨႣ(c.cax.ႤႨ, c.cax.Ⴀ, 1000);
                }

                if (c.cax.ႤႣ == 0)
                {
                    c.cax.ႤႣ = c.cax.Ⴀ / 8;
                }
                else
                {
                    c.cax.ႤႣ = ႨႣ(c.cax.ႤႣ, c.cax.Ⴀ, 1000);
                }
            }

            c.ႠႣ = c.cax.ႤႰ;
            c.ႠႷ = c.cax.ႤႰ;
            ႤႷ(ref c, c.cax.Ⴈ);
            c.ႠႼ = c.cax.ႤႥ;
            c.ႥႳ = c.cax.ႤႥ;
            c.ႭႰ = c.cax.ႤႥ;
            c.ႥႤ = c.cax.ႤႼ;
            c.cde = c.cax.ႤႼ;
            c.ႠႤ = c.cax.ႤႨ > 0 ? BitFlags.ph : BitFlags.oq;
            c.ႠႭ = c.ႷႼ;
            c.ႠႠ = c.ႷႼ;
            c.ႠႥ = c.ႷႼ;
            c.ႠႰ = c.ႷႼ;
            c.ႥႭ = 0L;
            c.ႠႨ = 0;
            // cdf is 1 only when ႭႠ is non-zero and ႠႤ is non-zero.
            c.cdf = c.cax.ႭႠ == 0 || c.ႠႤ == 0 ? 0 : 1;
            ((BlockInfo)d).qi = (Direction)c.ႼႤ;
            if (((BlockInfo)d).ႷႰ != 0)
            {
                (d as BlockInfo).qg = Visibility.Visible;
            }
            else
            {
                ((BlockInfo)d).qg = Visibility.Hidden;
            }

            c.ႰႷ = c.cax.Ⴀ;
            ((BlockInfo)d).Ⴄ = c.cax.Ⴄ;
            ((BlockInfo)d).Ⴗ = c.cax.Ⴍ;
            (d as BlockInfo).Ⴍ = c.ႼႭ;
            ((BlockInfo)d).pq = c.ႼႠ;
            // Integer arithmetic divides before multiplying. A width of 1920 and height of 1080
            // give 4*3000/15*1000 = 800000. It uses the unscaled size, and the result is capped at
            // a quarter of ႰႷ further down.
            c.ႭႣ = 4 * ((d as BlockInfo).Ⴄ + (d as BlockInfo).Ⴗ) / 15 * 1000;
            // ru is capped at 7 before it is copied into BlockInfo.
            if (c.cax.ru > 7)
            {
                c.cax.ru = 7;
            }

            ((BlockInfo)d).ႣႤ = c.cax.ru;
            // Each dimension is scaled by the ratio i/l or n/p, rounding up. A width of 1920 with
            // i=1 and l=2 gives (1+1920)/2 = 960.
            if (((BlockInfo)d).Ⴍ != 0 || ((BlockInfo)d).pq != 0)
            {
                i = 0;
                l = 0;
                n = 0;
                p = 0;
                ComputeRatio(((BlockInfo)d).Ⴍ, ref i, ref l);
                ComputeRatio((d as BlockInfo).pq, ref n, ref p);
                ((BlockInfo)d).Ⴄ = (l - 1 + c.cax.Ⴄ * i) / l;
                ((BlockInfo)d).Ⴗ = (p - 1 + c.cax.Ⴍ * n) / p;
            }

            // (x+15) & ~15 rounds up to a multiple of 16, so 1080 becomes 1088. The buffers are
            // rebuilt when either rounded size differs from the stored one, or when no width is
            // stored yet.
            if ((((BlockInfo)d).Ⴄ + 15 & 0xFFFFFFF0L) != ((BlockInfo)d).ps[(d as BlockInfo).pv].ta
                || (((BlockInfo)d).Ⴗ + 15 & 0xFFFFFFF0L) != (d as BlockInfo).ps[(d as BlockInfo).pv].tc
                || (d as BlockInfo).ps[(d as BlockInfo).pv].ta == 0)
            {
                ႰႳ(ref c);
                ႰႰ(ref c);
            }

            if (c.ႭႣ > c.ႰႷ >> 2)
            {
                c.ႭႣ = c.ႰႷ >> 2;
            }

            // Both entries take ႤႷ after its upper clamp to BitFlags.ႷႠ.
            if (c.cax.ႤႷ >= 0)
            {
                c.cct[0] = c.cax.ႤႷ;
                c.cct[1] = c.cax.ႤႷ;
            }

            c.ႨႤ = c.cax.Ⴃ;
            // A zero ႤႤ forces ႤႳ to zero. Otherwise ႤႤ is capped at BitstreamLimits.Ⴄ.
            if (c.cax.ႤႤ == 0)
            {
                c.cax.ႤႳ = 0;
            }
            else if (c.cax.ႤႤ > BitstreamLimits.Ⴄ)
            {
                c.cax.ႤႤ = BitstreamLimits.Ⴄ;
            }

            c.cbi = -1;
            c.cbj = 0;
            c.cbk = 0;
        }

        internal static void InitBandTables(int[][] a)
        {
            // Each row needs at least 2048 entries. The loop writes indices 1 to 2047, and index
            // 1024 is set to 300.
            int c = 1024;
            a[0][c] = 300;
            a[1][c] = 300;
            for (int b = 1; b <= 1023; b++)
            {
                // The float cast avoids integer division. If Ⴍ returned 0, d would be 256*1.2 =
                // 307.2, stored as 307 by truncation.
                double d = 256d * (2d * (ႰႭႣ.Ⴍ(2 * b, 942, 970) / (float)ScaleFactor + 0.6));
                a[0][c + b] = (int)d;
                a[1][c + b] = (int)d;
                a[0][c - b] = (int)d;
                a[1][c - b] = (int)d;
            }
        }
    }
}
