using System;

namespace GarriTor.ColorSpace
{
    public enum ColorFormat
    {
        YV12,
        RGB,
        RGBA
    }

    /// <summary>
    /// Packed RGB to and from planar YV12 (Y plane, then V, then U, each chroma plane a quarter of
    /// the Y plane), with the BT.601 studio-range coefficients. Width and height are even.
    /// </summary>
    public static class ColorSpaceConversion
    {
        /// <summary>
        /// Three bytes per pixel in R, G, B order.
        /// </summary>
        public static ArraySegment<byte> RGBToYV12(ArraySegment<byte> rgb, int width, int height)
        {
            return ToYV12(rgb, width, height, 3, 0);
        }

        /// <summary>
        /// Four bytes per pixel in A, R, G, B order; alpha is dropped.
        /// </summary>
        public static ArraySegment<byte> ARGBToYV12(ArraySegment<byte> argb, int width, int height)
        {
            return ToYV12(argb, width, height, 4, 1);
        }

        /// <summary>
        /// Three bytes per pixel in R, G, B order.
        /// </summary>
        public static ArraySegment<byte> YV12ToRGB(ArraySegment<byte> yv12, int width, int height)
        {
            return FromYV12(yv12, width, height, 3, 0);
        }

        /// <summary>
        /// Four bytes per pixel in A, R, G, B order, the layout ARGBToYV12 reads; alpha is opaque.
        /// </summary>
        public static ArraySegment<byte> YV12ToARGB(ArraySegment<byte> yv12, int width, int height)
        {
            return FromYV12(yv12, width, height, 4, 1);
        }

        private static ArraySegment<byte> FromYV12(ArraySegment<byte> yv12, int width, int height, int bytesPerPixel, int red)
        {
            var src = yv12.Array;
            int ySize = width * height, cWidth = width / 2, vStart = yv12.Offset + ySize, uStart = vStart + ySize / 4;
            var output = new byte[ySize * bytesPerPixel];
            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x++)
                {
                    int c = (y / 2) * cWidth + x / 2;
                    int luma = 298 * (src[yv12.Offset + y * width + x] - 16);
                    int d = src[uStart + c] - 128, e = src[vStart + c] - 128;
                    int o = (y * width + x) * bytesPerPixel + red;
                    if (red > 0)
                        output[o - 1] = 255;
                    output[o] = Clip((luma + 409 * e + 128) >> 8);
                    output[o + 1] = Clip((luma - 100 * d - 208 * e + 128) >> 8);
                    output[o + 2] = Clip((luma + 516 * d + 128) >> 8);
                }
            }
            return new ArraySegment<byte>(output);
        }

        private static ArraySegment<byte> ToYV12(ArraySegment<byte> input, int width, int height, int bytesPerPixel, int red)
        {
            var src = input.Array;
            int ySize = width * height, cWidth = width / 2, vStart = ySize, uStart = ySize + ySize / 4;
            var yv12 = new byte[ySize * 3 / 2];
            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x++)
                {
                    int p = input.Offset + (y * width + x) * bytesPerPixel + red;
                    int r = src[p], g = src[p + 1], b = src[p + 2];
                    yv12[y * width + x] = (byte)(((66 * r + 129 * g + 25 * b + 128) >> 8) + 16);
                    if ((x & 1) == 0 && (y & 1) == 0)
                    {
                        // One chroma sample per 2x2 block, taken from its top-left pixel.
                        int c = (y / 2) * cWidth + x / 2;
                        yv12[vStart + c] = (byte)(((112 * r - 94 * g - 18 * b + 128) >> 8) + 128);
                        yv12[uStart + c] = (byte)(((-38 * r - 74 * g + 112 * b + 128) >> 8) + 128);
                    }
                }
            }
            return new ArraySegment<byte>(yv12);
        }

        private static byte Clip(int value)
        {
            return (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
        }
    }
}
