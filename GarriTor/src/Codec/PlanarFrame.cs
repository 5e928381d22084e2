namespace Codec
{
    internal sealed class PlanarFrame
    {
        public ChannelLayout Layout;

        public uint AlignedSize;

        public uint Height;

        public uint Stride;

        public uint Count;

        public uint ShiftX;

        public uint ShiftY;

        public byte[] Output;

        public int[] Offsets;

        public int[] Steps;

        public int BitsPerUnit;

        public byte[] Scratch;

        private byte[] Data;

        private GarriTor.Rtsp.Transaction.TransactionState State;

        public void ProcessSamples()
        {
            byte[] pattern = new byte[8];

            for (int row = 0; row < Count; row++)
            {
                ByteFiller.ႤႣ(pattern, 0, (byte)(row + 20), 8);

                for (int column = 0; column < Stride; column += 8)
                {
                    pattern[1] = (byte)(column + 30);
                    ArrayCopier.Ⴄ<System.Array, System.Array>(pattern, 0L, Data, (long)row * Stride + column, 8L, 'b', '^');
                }
            }
        }

        /// <summary>
        /// A null buffer makes Build allocate one sized for the rounded frame.
        /// </summary>
        public static PlanarFrame Create(ref PlanarFrame frame, ChannelLayout layout, uint width, uint height, uint align)
        {
            return Build(ref frame, layout, width, height, align, null);
        }

        public static PlanarFrame CreateWithBuffer(ref PlanarFrame frame, ChannelLayout layout, uint width, uint height, uint align, byte[] buffer)
        {
            return Build(ref frame, layout, width, height, align, buffer);
        }

        public static int ConfigureChannels(PlanarFrame frame, uint x, uint y, uint width, uint height)
        {
            frame.Output = frame.Data;

            // Bounds are checked against the rounded size, so a region may reach into padding
            // added by Build.
            if (x + width > frame.AlignedSize)
            {
                return -1;
            }

            if (y + height > frame.Height)
            {
                return -1;
            }

            frame.Stride = width;
            frame.Count = height;

            // Packed layouts keep a single plane, so only one offset is set, with x scaled from
            // bits to bytes.
            if (((int)frame.Layout & CodecLimits.ႳႥ) == 0)
            {
                frame.Offsets[CodecLimits.ႳႷ] = (int)(frame.State.Ⴍ + (long)x * frame.BitsPerUnit / 8L + (long)y * frame.Steps[CodecLimits.ႳႷ]);
                return 0;
            }

            int offset = frame.State.Ⴍ;

            // The extra plane comes first only when its flag is set; each later plane starts after
            // the full height of the one before it.
            if (((int)frame.Layout & CodecLimits.ႳႭ) != 0)
            {
                frame.Offsets[CodecLimits.ႳႣ] = (int)(offset + (long)x + (long)y * frame.Steps[CodecLimits.ႳႣ]);
                offset += (int)frame.Height * frame.Steps[CodecLimits.ႳႣ];
            }

            frame.Offsets[CodecLimits.ႳႰ] = (int)(offset + (long)x + (long)y * frame.Steps[CodecLimits.ႳႰ]);
            offset += (int)frame.Height * frame.Steps[CodecLimits.ႳႰ];

            // This flag swaps the order of the two subsampled planes, which both use shifted
            // coordinates.
            if (((int)frame.Layout & CodecLimits.ႳႠ) == 0)
            {
                frame.Offsets[CodecLimits.ႳႤ] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႤ];
                offset += ((int)frame.Height >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႤ];
                frame.Offsets[CodecLimits.ႳႳ] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႳ];
            }
            else
            {
                frame.Offsets[CodecLimits.ႳႳ] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႳ];
                offset += ((int)frame.Height >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႳ];
                frame.Offsets[CodecLimits.ႳႤ] = offset + ((int)x >> (int)frame.ShiftX) + ((int)y >> (int)frame.ShiftY) * frame.Steps[CodecLimits.ႳႤ];
            }

            return 0;
        }

        public static void ReverseDirections(PlanarFrame frame)
        {
            // Each plane moves to its last visible row and its stride is negated, so rows run
            // bottom-up; Count 4 with step 32 adds 96 and sets -32.
            frame.Offsets[CodecLimits.ႳႰ] += ((int)frame.Count - 1) * frame.Steps[CodecLimits.ႳႰ];
            frame.Steps[CodecLimits.ႳႰ] = -frame.Steps[CodecLimits.ႳႰ];

            // Subsampled planes have only Count >> ShiftY rows.
            frame.Offsets[CodecLimits.ႳႤ] += (((int)frame.Count >> (int)frame.ShiftY) - 1) * frame.Steps[CodecLimits.ႳႤ];
            frame.Steps[CodecLimits.ႳႤ] = -frame.Steps[CodecLimits.ႳႤ];

            frame.Offsets[CodecLimits.ႳႳ] += (((int)frame.Count >> (int)frame.ShiftY) - 1) * frame.Steps[CodecLimits.ႳႳ];
            frame.Steps[CodecLimits.ႳႳ] = -frame.Steps[CodecLimits.ႳႳ];

            frame.Offsets[CodecLimits.ႳႣ] += ((int)frame.Count - 1) * frame.Steps[CodecLimits.ႳႣ];
            frame.Steps[CodecLimits.ႳႣ] = -frame.Steps[CodecLimits.ႳႣ];
        }

        public static void Release(PlanarFrame frame)
        {
        }

        internal static PlanarFrame Build(ref PlanarFrame frame, ChannelLayout layout, uint width, uint height, uint align, byte[] buffer)
        {
            uint bits;
            uint shiftX;
            uint shiftY;

            // Zero alignment is taken as one-byte alignment, meaning no padding.
            if (align == 0u)
            {
                align = 1u;
            }

            // Only powers of two pass, since the rounding below uses a mask; 16 passes, 12 fails
            // because 12 & 11 is 8.
            if ((align & (align - 1u)) != 0u)
            {
                Release(frame);
                return null;
            }

            switch (layout)
            {
                case ChannelLayout.Ⴓ:
                case ChannelLayout.Ⴅ:
                    bits = 24u;
                    break;
                case ChannelLayout.Ⴗ:
                case ChannelLayout.Ⴜ:
                case ChannelLayout.ႳႭ:
                case ChannelLayout.ႳႳ:
                    bits = 32u;
                    break;
                // These layouts halve two planes in both directions, so one full byte plane plus
                // two quarter-size planes average 12 bits per pixel.
                case ChannelLayout.ႳႰ:
                case ChannelLayout.ႳႣ:
                case ChannelLayout.ႳႨ:
                case ChannelLayout.ႳႠ:
                    bits = 12u;
                    break;
                default:
                    bits = 16u;
                    break;
            }

            switch (layout)
            {
                case ChannelLayout.ႳႰ:
                case ChannelLayout.ႳႣ:
                case ChannelLayout.ႳႨ:
                case ChannelLayout.ႳႠ:
                    shiftX = 1u;
                    shiftY = 1u;
                    break;
                default:
                    shiftX = 0u;
                    shiftY = 0u;
                    break;
            }

            // Dimensions round up to whole subsampled blocks, so width 7 with shift 1 becomes 8.
            int mask = (1 << (int)shiftX) - 1;
            uint alignedWidth = (uint)((width + mask) & ~mask);
            mask = (1 << (int)shiftY) - 1;
            uint alignedHeight = (uint)((height + mask) & ~mask);

            bool planar = ((int)layout & CodecLimits.ႳႥ) != 0;
            // Planar pitch is one byte per sample of the full plane; packed pitch counts all bits,
            // so 24 bits at width 10 gives 30, padded to 32 with align 16.
            uint pitch = planar ? alignedWidth : bits * alignedWidth / 8u;
            pitch = pitch + align - 1u & ~(align - 1u);

            frame = new PlanarFrame();
            frame.State.Ⴗ = 1;
            frame.Data = buffer;

            if (buffer == null)
            {
                frame.Data = new byte[planar ? alignedHeight * alignedWidth * bits / 8u : alignedHeight * pitch];
                frame.State.cqe = 1;
                frame.State.Ⴍ = 0;
                frame.Output = frame.Data;
            }

            frame.Layout = layout;
            frame.AlignedSize = alignedWidth;
            frame.Height = alignedHeight;
            frame.ShiftX = shiftX;
            frame.ShiftY = shiftY;
            frame.BitsPerUnit = (int)bits;

            frame.Steps[CodecLimits.ႳႰ] = (int)pitch;
            frame.Steps[CodecLimits.ႳႣ] = (int)pitch;
            // Subsampled planes have rows half as wide as the full plane.
            frame.Steps[CodecLimits.ႳႤ] = (int)pitch >> (int)shiftX;
            frame.Steps[CodecLimits.ႳႳ] = (int)pitch >> (int)shiftX;

            if (ConfigureChannels(frame, 0u, 0u, width, height) != 0)
            {
                Release(frame);
                return null;
            }

            return frame;
        }

        public PlanarFrame()
        {
            State = new GarriTor.Rtsp.Transaction.TransactionState();
            // One offset slot and one stride slot for each plane index.
            Offsets = new int[4];
            Steps = new int[4];
        }
    }
}
