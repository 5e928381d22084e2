using System;

namespace GarriTor.Tools
{
    public class Visuals
    {
        /// <summary>
        /// Copies the buffer's byte segment straight into the bitmap's pixel memory. Row padding is
        /// ignored, so the input must match the locked stride times the height. Returns null for
        /// null input.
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
            // Copies Count bytes from Offset. A longer segment overruns the bitmap memory.
            System.Runtime.InteropServices.Marshal.Copy(input.Buffer.Array, input.Buffer.Offset, 
                output, input.Buffer.Count);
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
        /// Same as above for a whole array. input.Length bytes are copied, so the array must fit
        /// the bitmap.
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
            System.Runtime.InteropServices.Marshal.Copy(input, 0, output, input.Length);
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

            // The output has the same length as the input. That holds when rotation does not
            // change the stride padding, for example with widths that are multiples of 4.
            byte[] buffer = new byte[input.Length];
            System.Runtime.InteropServices.Marshal.Copy(
                bitmapdata.Scan0, buffer, 0, buffer.Length);
            
            // The data must be unlocked before the bitmap is disposed.
            bitmap.UnlockBits(bitmapdata);

            if (bitmap != null)
                bitmap.Dispose();

            return buffer;
        }
        
    }
}
