/*
 * Describes a raster image held in one byte array, either packed in a single plane or planar with
 * an optional alpha plane, Y, then U and V in either order. BuildTrack derives bits per sample,
 * chroma subsampling shifts, aligned dimensions and row strides from the MediaKind, allocates a
 * buffer unless one is supplied, and then calls ComputeOffsets for the full image. ComputeOffsets
 * points each plane's offset at the top-left corner of a sub-rectangle. ReverseStrides can then
 * flip those offsets and strides so rows are visited bottom-up. Create and CreateWithBuffer are
 * thin entry points into BuildTrack.
 */
namespace Codec
{
    using System;

    internal sealed class TrackBuilder
    {
        public MediaKind Kind;
        public uint SampleWidth;
        public uint SampleHeight;
        public uint BlockWidth;
        public uint BlockHeight;
        public uint ShiftX;
        public uint ShiftY;
        public byte[] Output;
        /// <summary>
        /// Per-plane start positions, as byte indexes into buffer, indexed by the RateLimits plane
        /// constants and filled by ComputeOffsets.
        /// </summary>
        public int[] offsets = new int[4];
        /// <summary>
        /// Per-plane row lengths in bytes: BuildTrack gives Y and alpha the full stride and gives U
        /// and V that stride shifted right by ShiftX, and ReverseStrides may make them negative.
        /// </summary>
        public int[] strides = new int[4];
        /// <summary>
        /// Bits per sample as chosen in BuildTrack (32, 24, 16 or 12); ComputeOffsets multiplies x
        /// by this and divides by 8 to get a packed byte offset.
        /// </summary>
        public int Size;
        public byte[] Input;
        private byte[] buffer;
        private int bufferOffset;
        /// <summary>
        /// BuildTrack sets High to 1 on every build, and sets Low to 1 only when it allocated the
        /// buffer itself.
        /// </summary>
        private ValueTriple.Range ownership;

        /// <summary>
        /// Writes a fixed byte pattern into the block area starting at index 0 of buffer, using
        /// BlockWidth as the row length rather than the strides or offsets.
        /// </summary>
        public void WriteSamples()
        {
            byte[] values = new byte[8];
            for (int row = 0; row < this.BlockHeight; row++)
            {
                // Refilled on every row, so byte 1, which is overwritten per column below, starts
                // each row at row + 20 like the other bytes.
                BitPacker.Fill(values, 0, (byte)(row + 20), 8);
                for (int column = 0; column < this.BlockWidth; column += 8)
                {
                    values[1] = (byte)(column + 30);
                    // For row 2 and column 8 this copies 22, 38, 22, 22, 22, 22, 22, 22 to index 2
                    // * BlockWidth + 8.
                    Array.Copy(values, 0L, this.buffer, row * this.BlockWidth + column, 8L);
                }
            }
        }

        /// <summary>
        /// Passes null data so that BuildTrack allocates the buffer; the new instance is also
        /// stored through the ref parameter.
        /// </summary>
        public static TrackBuilder Create(ref TrackBuilder builder, MediaKind kind, uint width, uint height, uint alignment)
        {
            TrackBuilder result = BuildTrack(ref builder, kind, width, height, alignment, null);
            return result;
        }

        /// <summary>
        /// Uses the caller's array as storage without allocating, so BuildTrack leaves the Low
        /// field of ownership at 0.
        /// </summary>
        public static TrackBuilder CreateWithBuffer(ref TrackBuilder builder, MediaKind kind, uint width, uint height, uint alignment, byte[] data)
        {
            return BuildTrack(ref builder, kind, width, height, alignment, data);
        }

        /// <summary>
        /// Selects the width by height sub-rectangle at (x, y), returning 0 on success or -1 if it
        /// reaches past SampleWidth or SampleHeight.
        /// </summary>
        public static int ComputeOffsets(TrackBuilder builder, uint x, uint y, uint width, uint height)
        {
            builder.Output = builder.buffer;
            // Output is already reset to the whole buffer, so it changes even when the bounds
            // check fails, while BlockWidth, BlockHeight and offsets stay as they were.
            if (x + width > builder.SampleWidth || y + height > builder.SampleHeight)
            {
                return -1;
            }

            builder.BlockWidth = width;
            builder.BlockHeight = height;

            // Packed formats use a single plane, and x is turned into bytes through Size: Size 32,
            // x 4, y 2 and stride 64 give bufferOffset + 16 + 128.
            if (((short)builder.Kind & RateLimits.PlanarFlag) == 0)
            {
                builder.offsets[RateLimits.PackedPlane] = (int)(builder.bufferOffset + (long)x * builder.Size / 8L + (long)y * builder.strides[RateLimits.PackedPlane]);
                return 0;
            }

            // The planes follow one another in buffer, and data tracks the start of the next plane
            // as each whole plane of SampleHeight rows is skipped.
            int data = builder.bufferOffset;
            // The alpha plane, when the flag is present, comes before Y, which shifts every later
            // plane by its full size.
            if (((short)builder.Kind & RateLimits.AlphaFlag) != 0)
            {
                builder.offsets[RateLimits.AlphaPlane] = (int)(data + (long)x + (long)y * builder.strides[RateLimits.AlphaPlane]);
                data += (int)builder.SampleHeight * builder.strides[RateLimits.AlphaPlane];
            }

            builder.offsets[RateLimits.YPlane] = (int)(data + (long)x + (long)y * builder.strides[RateLimits.YPlane]);
            data += (int)builder.SampleHeight * builder.strides[RateLimits.YPlane];

            // U comes before V unless UvFlipFlag is set; chroma coordinates and plane heights are
            // scaled down by ShiftX and ShiftY, so with both shifts at 1 the point (10, 6) lands
            // at column 5, row 3.
            if (((short)builder.Kind & RateLimits.UvFlipFlag) == 0)
            {
                builder.offsets[RateLimits.UPlane] = data + ((int)x >> (int)builder.ShiftX) + ((int)y >> (int)builder.ShiftY) * builder.strides[RateLimits.UPlane];
                data += ((int)builder.SampleHeight >> (int)builder.ShiftY) * builder.strides[RateLimits.UPlane];
                builder.offsets[RateLimits.VPlane] = data + ((int)x >> (int)builder.ShiftX) + ((int)y >> (int)builder.ShiftY) * builder.strides[RateLimits.VPlane];
            }
            else
            {
                builder.offsets[RateLimits.VPlane] = data + ((int)x >> (int)builder.ShiftX) + ((int)y >> (int)builder.ShiftY) * builder.strides[RateLimits.VPlane];
                data += ((int)builder.SampleHeight >> (int)builder.ShiftY) * builder.strides[RateLimits.VPlane];
                builder.offsets[RateLimits.UPlane] = data + ((int)x >> (int)builder.ShiftX) + ((int)y >> (int)builder.ShiftY) * builder.strides[RateLimits.UPlane];
            }

            return 0;
        }

        /// <summary>
        /// Moves each plane's offset to the last row of the current block and negates its stride so
        /// rows are walked bottom-up, using BlockHeight &gt;&gt; ShiftY rows for chroma. With
        /// BlockHeight 4 and stride 16, the Y offset grows by 48 and the stride becomes -16. A
        /// second call with the same BlockHeight restores the earlier values.
        /// </summary>
        public static void ReverseStrides(TrackBuilder builder)
        {
            builder.offsets[RateLimits.YPlane] += ((int)builder.BlockHeight - 1) * builder.strides[RateLimits.YPlane];
            builder.strides[RateLimits.YPlane] = -builder.strides[RateLimits.YPlane];
            builder.offsets[RateLimits.UPlane] += (((int)builder.BlockHeight >> (int)builder.ShiftY) - 1) * builder.strides[RateLimits.UPlane];
            builder.strides[RateLimits.UPlane] = -builder.strides[RateLimits.UPlane];
            builder.offsets[RateLimits.VPlane] += (((int)builder.BlockHeight >> (int)builder.ShiftY) - 1) * builder.strides[RateLimits.VPlane];
            builder.strides[RateLimits.VPlane] = -builder.strides[RateLimits.VPlane];
            builder.offsets[RateLimits.AlphaPlane] += ((int)builder.BlockHeight - 1) * builder.strides[RateLimits.AlphaPlane];
            builder.strides[RateLimits.AlphaPlane] = -builder.strides[RateLimits.AlphaPlane];
        }

        /// <summary>
        /// Has an empty body, so the failure paths in BuildTrack that call it change nothing.
        /// </summary>
        public static void Reset(TrackBuilder builder)
        {
        }

        /// <summary>
        /// Returns null without replacing builder when alignment is not a power of two. Past that
        /// check, builder is replaced by a new instance before the later failure checks, so a null
        /// return from those paths still leaves the ref holding the new object.
        /// </summary>
        internal static TrackBuilder BuildTrack(ref TrackBuilder builder, MediaKind kind, uint width, uint height, uint alignment, byte[] data)
        {
            uint bitsPerSample;
            uint shiftX;
            uint shiftY;
            uint alignedWidth;
            uint alignedHeight;
            uint stride;
            int mask;

            // An alignment of zero is treated as 1, meaning no padding.
            if (alignment == 0)
            {
                alignment = 1;
            }

            // x & (x - 1) clears the lowest set bit, so the result is zero only for powers of two:
            // 12 is rejected and 16 is accepted.
            if ((alignment & (alignment - 1)) != 0)
            {
                Reset(builder);
                return null;
            }

            // Planar 4:2:0 kinds count 8 luma bits plus 4 bits of shared chroma per pixel; any
            // unlisted kind falls back to 16.
            switch (kind)
            {
                case MediaKind.Rgb32:
                case MediaKind.Rgb32Le:
                case MediaKind.Argb:
                case MediaKind.ArgbLe:
                    bitsPerSample = 32;
                    break;

                case MediaKind.Rgb24:
                case MediaKind.Bgr24:
                    bitsPerSample = 24;
                    break;

                case MediaKind.Rgb565:
                case MediaKind.Rgb555:
                case MediaKind.Uyvy:
                case MediaKind.Yuy2:
                case MediaKind.Yvyu:
                case MediaKind.Rgb565Le:
                case MediaKind.Rgb555Le:
                    bitsPerSample = 16;
                    break;

                case MediaKind.I420:
                case MediaKind.VpxI420:
                case MediaKind.Yv12:
                case MediaKind.VpxYv12:
                    bitsPerSample = 12;
                    break;

                default:
                    bitsPerSample = 16;
                    break;
            }

            // Only the four 4:2:0 kinds subsample chroma, halving it both horizontally and
            // vertically.
            switch (kind)
            {
                case MediaKind.I420:
                case MediaKind.VpxI420:
                case MediaKind.Yv12:
                case MediaKind.VpxYv12:
                    shiftX = 1;
                    break;

                default:
                    shiftX = 0;
                    break;
            }

            switch (kind)
            {
                case MediaKind.I420:
                case MediaKind.VpxI420:
                case MediaKind.Yv12:
                case MediaKind.VpxYv12:
                    shiftY = 1;
                    break;

                default:
                    shiftY = 0;
                    break;
            }

            // Rounds width and height up to a multiple of the subsampling factor so chroma columns
            // and rows divide evenly; width 5 with shift 1 gives (5 + 1) & ~1 = 6.
            mask = (1 << (int)shiftX) - 1;
            alignedWidth = (uint)((width + mask) & ~mask);
            mask = (1 << (int)shiftY) - 1;
            alignedHeight = (uint)((height + mask) & ~mask);

            // Planar strides count one byte per luma sample, and packed strides are bits times
            // width / 8: 24 bits at width 10 give 30, which alignment 16 then rounds to (30 + 15)
            // & ~15 = 32.
            stride = ((short)kind & RateLimits.PlanarFlag) != 0 ? alignedWidth : bitsPerSample * alignedWidth / 8;
            stride = (stride + alignment - 1) & ~(alignment - 1);

            builder = new TrackBuilder();
            builder.ownership.High = 1;
            builder.buffer = data;
            if (data == null)
            {
                // The planar size covers all planes through bits per sample: height 4, stride 8
                // and 12 bits give 48 bytes, which is 32 for Y and 8 each for U and V.
                builder.buffer = new byte[((short)kind & RateLimits.PlanarFlag) != 0 ? alignedHeight * stride * bitsPerSample / 8 : alignedHeight * stride];
                builder.ownership.Low = 1;
            }

            if (builder.buffer == null)
            {
                Reset(builder);
                return null;
            }

            builder.bufferOffset = 0;
            builder.Output = builder.buffer;
            builder.Kind = kind;
            builder.SampleWidth = alignedWidth;
            builder.SampleHeight = alignedHeight;
            builder.ShiftX = shiftX;
            builder.ShiftY = shiftY;
            builder.Size = (int)bitsPerSample;
            // U and V strides are half the luma stride when ShiftX is 1.
            builder.strides[RateLimits.YPlane] = builder.strides[RateLimits.AlphaPlane] = (int)stride;
            builder.strides[RateLimits.VPlane] = builder.strides[RateLimits.UPlane] = (int)stride >> (int)shiftX;

            // Selects the whole image using the caller's unaligned width and height, so BlockWidth
            // and BlockHeight can be smaller than SampleWidth and SampleHeight.
            if (ComputeOffsets(builder, 0, 0, width, height) != 0)
            {
                Reset(builder);
                return null;
            }

            return builder;
        }
    }
}
