using System;

namespace GarriTor.Tools
{
    public class Visuals
    {
        /// <summary>
        /// Copies the buffer's tightly packed rows into the bitmap's pixel memory, row by row at the
        /// bitmap's stride. Returns null for null input.
        /// </summary>
        public static System.Drawing.Bitmap ByteArrayToBitmap_RGB24(
            int width, int height, MediaBuffer<byte> input)
        {
            if(input == null)
                return null;
            // The caller owns the returned bitmap and must dispose it.
            System.Drawing.Bitmap bitmap = 
                new System.Drawing.Bitmap(
                    width, height, 
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData 
                bitmapdata = default(System.Drawing.Imaging.BitmapData);
            System.IntPtr output;
            System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 0, 
                bitmap.Width, bitmap.Height);
            bitmapdata = bitmap.LockBits(area, 
                System.Drawing.Imaging.ImageLockMode.ReadWrite, 
                bitmap.PixelFormat);
            output = bitmapdata.Scan0;
            // Copies width * 3 bytes a row from Offset; bitmap rows are padded to 4 bytes.
            for (int y = 0; y < height; y++)
                System.Runtime.InteropServices.Marshal.Copy(input.Buffer.Array, input.Buffer.Offset + y * width * 3, 
                    output + y * bitmapdata.Stride, width * 3);
            bitmap.UnlockBits(bitmapdata);
            return bitmap;
        }

        public static System.Drawing.Bitmap ByteArrayToBitmap_RGB24(
            int width, int height, byte[] input)
        {
            // Casts to uint, so negative sizes wrap into huge values.
            return ByteArrayToBitmap_RGB24((uint)width, (uint)height, input);
        }

        /// <summary>
        /// Same as above for a whole array of tightly packed rows.
        /// </summary>
        public static System.Drawing.Bitmap ByteArrayToBitmap_RGB24(
            uint width, uint height, byte[] input)
        {
            if (input == null)
                return null;
            // Casting back to int undoes the earlier wrap. The Bitmap constructor rejects sizes
            // that are not positive.
            System.Drawing.Bitmap bitmap =
                new System.Drawing.Bitmap((int)width, (int)height,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData 
                bitmapdata = default(System.Drawing.Imaging.BitmapData);
            System.IntPtr output;
            System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 0, 
                bitmap.Width, bitmap.Height);
            bitmapdata = bitmap.LockBits(area, 
                System.Drawing.Imaging.ImageLockMode.ReadWrite, 
                bitmap.PixelFormat);
            output = bitmapdata.Scan0;
            for (int y = 0; y < (int)height; y++)
                System.Runtime.InteropServices.Marshal.Copy(input, y * (int)width * 3, output + y * bitmapdata.Stride, (int)width * 3);
            bitmap.UnlockBits(bitmapdata);
            return bitmap;
        }

        /// <summary>
        /// Rotates given RGB 24 bit per pixel canvas.
        /// </summary>
        /// <param name="width">Image Width.</param>
        /// <param name="height">Image Height.</param>
        /// <param name="input">Input Array.</param>
        /// <param name="rotation">Rotation Flip Type.</param>
        /// <returns>Rotated Array.</returns>
        public static byte[] Array24Rotate(
            int width, int height, byte[] input, System.Drawing.RotateFlipType rotation)
        {
            // Round-trips through a bitmap. For 90 and 270 degree rotations, width and height
            // swap.
            if (input == null)
                return null;

            System.Drawing.Bitmap bitmap = ByteArrayToBitmap_RGB24(
                (uint)width, (uint)height, input);
            bitmap.RotateFlip(rotation);
            System.Drawing.Rectangle area = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);

            System.Drawing.Imaging.BitmapData
                bitmapdata = bitmap.LockBits(
                    area, 
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, 
                    bitmap.PixelFormat);

            // The output has the same length as the input, tightly packed rows of the rotated
            // width, copied row by row from the padded bitmap rows.
            byte[] buffer = new byte[input.Length];
            for (int y = 0; y < bitmap.Height; y++)
                System.Runtime.InteropServices.Marshal.Copy(
                    bitmapdata.Scan0 + y * bitmapdata.Stride, buffer, y * bitmap.Width * 3, bitmap.Width * 3);
            
            // The data must be unlocked before the bitmap is disposed.
            bitmap.UnlockBits(bitmapdata);

            if (bitmap != null)
                bitmap.Dispose();

            return buffer;
        }
        
    }
}
