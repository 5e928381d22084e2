/*
 * Defines plain holders for decoder and encoder settings, mostly fields plus copy constructors
 * that build new arrays for the copy. Array arguments are passed through CloneHolder.CloneValue,
 * Array.Clone or Array.Copy, so later writes to the caller's arrays are not meant to reach the new
 * object, and null arrays stay null where checked. FrameDecoder2 is the one type with real logic.
 * Its DecodeState constructor builds a squared sine window, seven sine-weighted bands and
 * per-channel filter states, and ShiftBuffers slides its index buffer forward as input is
 * consumed. The nested ListenerState and WorkerState only group fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Net;
using System.Security.Permissions;
using System.Resources;
using System.Threading;

namespace Support
{
    /// <summary>
    /// Groups four int tables with two scalar settings, so that each instance has its own copies of
    /// the tables.
    /// </summary>
    internal sealed class FrameTables
    {

        internal int[] Codebook;

        internal int[] Bands;

        internal int[] Offsets;

        internal int[] Lengths;

        internal int Mode;

        internal int Level;

        /// <summary>
        /// Each non-null array goes through CloneHolder.CloneValue and is cast back to int[]. A
        /// null argument leaves its field null and never reaches that call.
        /// </summary>
        public FrameTables(int[] a, int[] b, int[] c, int[] d, int f, int i)
        {
            if (a == null)
            {
                Codebook = null;
            }
            else
            {
                Codebook = (int[])CloneHolder.CloneValue<Array>(a, 139, '\u008C');
            }

            if (b == null)
            {
                Bands = null;
            }
            else
            {
                Bands = (int[])CloneHolder.CloneValue<Array>(b, 764, '˻');
            }

            if (c == null)
            {
                Offsets = null;
            }
            else
            {
                Offsets = (int[])CloneHolder.CloneValue<Array>(c, 909, 'Ί');
            }

            if (d == null)
            {
                Lengths = null;
            }
            else
            {
                Lengths = (int[])CloneHolder.CloneValue<Array>(d, 665, 'ʞ');
            }

            Mode = f;
            Level = i;
        }

        /// <summary>
        /// Routes through the main constructor, so a copy gets the same null checks and cloning as
        /// a freshly built instance.
        /// </summary>
        public FrameTables(FrameTables a) : this(a.Codebook, a.Bands, a.Offsets, a.Lengths, a.Mode, a.Level)
        {
        }

    }

    internal sealed class ChannelConfig
    {

        internal float Scale;

        internal float Offset;

        internal int Channels;

        internal int Rate;

        internal int[] Map;

        internal int Flags;

        internal int[] Spectrum;

        internal int[] Tags;

        internal int[] Weights;

        /// <summary>
        /// The four arrays are handled the same way as in FrameTables, while the scalars are stored
        /// as given.
        /// </summary>
        public ChannelConfig(float a, float b, int c, int d, int[] f, int i, int[] l, int[] n, int[] p)
        {
            Scale = a;
            Offset = b;
            this.Channels = c;
            Rate = d;
            if (f == null)
            {
                Map = null;
            }
            else
            {
                Map = (int[])CloneHolder.CloneValue<Array>(f, 786, '̕');
            }

            Flags = i;
            if (l == null)
            {
                Spectrum = null;
            }
            else
            {
                Spectrum = (int[])CloneHolder.CloneValue<Array>(l, 92, '[');
            }

            if (n == null)
            {
                Tags = null;
            }
            else
            {
                Tags = (int[])CloneHolder.CloneValue<Array>(n, 4, '\u0003');
            }

            if (p == null)
            {
                Weights = null;
            }
            else
            {
                // Weights uses Array.Clone directly, a shallow copy; for an int[] that yields an
                // independent array.
                Weights = (int[])((ICloneable)p).Clone();
            }
        }

        public ChannelConfig(ChannelConfig a) : this(a.Scale, a.Offset, a.Channels, a.Rate, a.Map, a.Flags, a.Spectrum, a.Tags, a.Weights)
        {
        }

        /// <summary>
        /// Bundles an HttpListener with a running flag and a port; the empty constructor leaves all
        /// three at their defaults.
        /// </summary>
        internal sealed class ListenerState
        {

            internal HttpListener Listener;

            internal bool IsRunning;

            internal int Port;

            internal ListenerState()
            {
            }
        }

    }

    internal sealed class Envelope
    {

        internal float[] Levels;

        internal int[] Indices;

        internal int Count;

        internal int Shift;

        /// <summary>
        /// Levels and Indices are cloned only when non-null, and Count and Shift are stored
        /// unchanged.
        /// </summary>
        public Envelope(float[] a, int[] b, int c, int d)
        {
            if (a == null)
            {
                Levels = null;
            }
            else
            {
                Levels = (float[])CloneHolder.CloneValue<Array>(a, 683, 'ʬ');
            }

            if (b == null)
            {
                Indices = null;
            }
            else
            {
                Indices = (int[])CloneHolder.CloneValue<Array>(b, 802, '̥');
            }

            Count = c;
            Shift = d;
        }

        public Envelope(Envelope a) : this(a.Levels, a.Indices, a.Count, a.Shift)
        {
        }

    }

    internal sealed class BandState
    {

        internal int Start;

        internal int Width;

        internal float[] Coefficients;

        internal float Normalizer;

        public BandState(int a, int b, float[] c, float d)
        {
            Start = a;
            Width = b;
            // Coefficients is always a new array of c's length, so a null c throws here and stops
            // the constructor.
            Coefficients = new float[c.Length];
            Array.Copy(c, 0, Coefficients, 0, c.Length);
            Normalizer = d;
        }

        public BandState(BandState a) : this(a.Start, a.Width, a.Coefficients, a.Normalizer)
        {
        }

        /// <summary>
        /// Leaves Coefficients null and Normalizer zero; the DecodeState constructor of
        /// FrameDecoder2 fills both afterwards.
        /// </summary>
        public BandState()
        {
        }

    }

    internal sealed class FilterState
    {

        internal float[] Buffer;

        internal int Offset;

        internal float[] Taps;

        internal float Energy;

        internal float Prediction;

        internal int Age;

        public FilterState(float[] a, int b, float[] c, float d, float f, int i)
        {
            // Buffer is fixed at 17 entries and Taps at 15. A shorter source fills only the
            // leading entries, and a longer one makes Array.Copy throw.
            Buffer = new float[17];
            Array.Copy(a, 0, Buffer, 0, a.Length);
            Offset = b;
            Taps = new float[15];
            Array.Copy(c, 0, Taps, 0, c.Length);
            Energy = d;
            Prediction = f;
            Age = i;
        }

        /// <summary>
        /// The copy always fits when a was built by these constructors, because its arrays then
        /// have exactly 17 and 15 entries.
        /// </summary>
        public FilterState(FilterState a) : this(a.Buffer, a.Offset, a.Taps, a.Energy, a.Prediction, a.Age)
        {
        }

        public FilterState()
        {
            Buffer = new float[17];
            Taps = new float[15];
        }

    }

    internal sealed class FrameDecoder2
    {

        internal int Channels;

        internal int BlockSize;

        internal int Hop;

        internal float Gain;

        internal FrameTransform Mdct;

        internal float[] Window;

        internal BandState[] Bands;

        internal FilterState[] States;

        internal int Limit;

        internal int[] Indices;

        internal int Count;

        internal int Remaining;

        internal int Offset;

        internal int Tail;

        /// <summary>
        /// Window and Indices are copied, and Bands is copied into a fresh seven-slot array. The
        /// BandState objects, the States array and Mdct are shared with the caller, so changes to
        /// them show in both instances.
        /// </summary>
        public FrameDecoder2(int a, int b, int c, float d, FrameTransform f, float[] i, BandState[] l, FilterState[] n, int p, int[] r, int s, int t, int w, int z)
        {
            Channels = a;
            BlockSize = b;
            Hop = c;
            Gain = d;
            Mdct = f;
            Window = new float[i.Length];
            Array.Copy(i, 0, Window, 0, i.Length);
            // More than seven bands in l makes Array.Copy throw, and fewer leave trailing null
            // slots.
            Bands = new BandState[7];
            Array.Copy(l, 0, Bands, 0, l.Length);
            States = n;
            Limit = p;
            Indices = new int[r.Length];
            Array.Copy(r, 0, Indices, 0, r.Length);
            Count = s;
            Remaining = t;
            Offset = w;
            Tail = z;
        }

        public FrameDecoder2(FrameDecoder2 a) : this(a.Channels, a.BlockSize, a.Hop, a.Gain, a.Mdct, a.Window, a.Bands, a.States, a.Limit, a.Indices, a.Count, a.Remaining, a.Offset, a.Tail)
        {
        }

        public FrameDecoder2(DecodeState a)
        {
            Channels = a.Level;
            BlockSize = 128;
            Hop = 64;
            Gain = a.Buffer.Reverb.Damping;
            int b = BlockSize;
            Count = 128;
            // Tail starts at half the second frame size, for example 256 when FrameSizes[1] is
            // 512.
            Tail = a.Buffer.FrameSizes[1] / 2;
            Window = new float[b];
            Mdct = new FrameTransform();
            Mdct.Initialize(b);
            int c = 0;
            int d = b;
            while (c < d)
            {
                // The argument runs from 0 at c = 0 to pi at c = 127, so both ends of the window
                // sit at the curve's zero points.
                Window[c] = (float)MathUtil.Sine(c / (b - 1.0) * 3.1415927410125732, '~', 69);
                // Squaring keeps every window value non-negative.
                Window[c] *= Window[c];
                c++;
            }

            Bands = new BandState[7];
            int r = 0;
            int s = 7;
            while (r < s)
            {
                Bands[r] = new BandState();
                r++;
            }

            // The bands overlap. Their last bins are 5, 8, 11, 16, 20, 24 and 29; for example,
            // band 0 covers 2 to 5 and band 1 covers 4 to 8.
            Bands[0].Start = 2;
            Bands[0].Width = 4;
            Bands[1].Start = 4;
            Bands[1].Width = 5;
            Bands[2].Start = 6;
            Bands[2].Width = 6;
            Bands[3].Start = 9;
            Bands[3].Width = 8;
            Bands[4].Start = 13;
            Bands[4].Width = 8;
            Bands[5].Start = 17;
            Bands[5].Width = 8;
            Bands[6].Start = 22;
            Bands[6].Width = 8;
            int t = 0;
            while (t < 7)
            {
                b = Bands[t].Width;
                Bands[t].Coefficients = new float[b];
                int w = 0;
                int z = b;
                while (w < z)
                {
                    // Samples are taken at bin centres. For a width of 4, the arguments are 0.125,
                    // 0.375, 0.625 and 0.875 times pi.
                    Bands[t].Coefficients[w] = (float)MathUtil.Sine((w + 0.5) / b * 3.1415927410125732, '{', 64);
                    Bands[t].Normalizer += Bands[t].Coefficients[w];
                    w++;
                }

                // Normalizer first accumulates the coefficient sum and is then inverted, so the
                // coefficients scaled by it add up to one.
                Bands[t].Normalizer = 1f / Bands[t].Normalizer;
                t++;
            }

            // Each channel gets seven FilterState entries, so two channels give 14.
            States = new FilterState[7 * Channels];
            int b2 = 0;
            int c2 = 7 * Channels;
            while (b2 < c2)
            {
                States[b2] = new FilterState();
                b2++;
            }

            // Indices is sized by Count, which is set to 128 above; ShiftBuffers relies on it
            // being large enough.
            Indices = new int[Count];
        }

        public void ShiftBuffers(int a)
        {
            // b counts the index slots still in use. With Hop 64 and Remaining 300, b is 300 / 64
            // + 2 = 6.
            int b = Remaining / Hop + 2;
            // Integer division drops any partial hop: for a = 100, one slot shifts out, but
            // Remaining still drops by the full 100.
            int c = a / Hop;
            // Continuing the example with a = 128, c is 2, so four entries move from positions 2
            // to 5 down to 0 to 3. If c exceeds b or b exceeds the array length, Array.Copy
            // throws.
            Array.Copy(Indices, c, Indices, 0, b - c);
            Remaining -= a;
            // A negative Offset is left unchanged, while Remaining and Tail are reduced by every
            // call.
            if (Offset >= 0)
            {
                Offset -= a;
            }

            Tail -= a;
        }

        /// <summary>
        /// Auto layout lets the runtime order these fields freely, so the struct cannot be
        /// marshaled to native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct WorkerState
        {

            internal Thread Worker;

            internal Semaphore Gate;

            internal Queue<Uri> PendingUris;
        }

    }

    internal sealed class Bounds2
    {

        internal float Left;

        internal float Top;

        internal float Right;

        internal float Bottom;

        public Bounds2(float a, float b, float c, float d)
        {
            Left = a;
            Top = b;
            Right = c;
            Bottom = d;
        }

    }

    internal sealed class EncoderState
    {

        internal FrameContext Source;

        internal int SampleIndex;

        internal float Threshold;

        internal float Ratio;

        internal float Smoothing;

        internal float Power;

        internal int Channel;

        internal int Frame;

        internal int Stride;

        internal float Bias;

        internal int Phase;

        internal int Depth;

        internal float Noise;

        internal int Segment;

        internal int Mark;

        internal float Attack;

        internal float Release;

        internal float Floor;

        internal float Ceiling;

        internal float LowLimit;

        internal float HighLimit;

        internal Bounds2[] Slots;

        /// <summary>
        /// Slots starts with four null entries, and Source stays null until it is assigned.
        /// </summary>
        public EncoderState()
        {
            Source = null;
            Slots = new Bounds2[4];
        }

    }

}
