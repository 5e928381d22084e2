/*
 * Decodes each input buffer as a standalone JPEG image and queues the result as a picture buffer.
 * Transform copies the input bytes into a memory stream and lets System.Drawing decode them to a
 * Bitmap. ToPictureMediaBuffer then copies the locked pixel rows, stride included, into a buffer
 * from GetPictureBuffer. Timing carries over from input to output, and every frame is predicted as
 * an I-frame because each decodes without any other.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace GarriTor.Decoder
{
    public class JPegDecoder : AVideoDecoderBase
    {
        public override VideoDecoderConfiguration Init(VideoDecoderConfiguration configuration)
        {
            base.Init(configuration);
            configuration.InitializationStatus = CodecOperationStatus.Success;
            return configuration;
        }

        public override CodecOperationStatus Transform(MediaBuffer<byte> inputBuffer)
        {
            try
            {
                using (System.IO.MemoryStream sMem = new System.IO.MemoryStream())
                {
                    sMem.Write(inputBuffer.Buffer.Array, inputBuffer.Buffer.Offset, inputBuffer.Buffer.Count);
                    // Rewind before decoding, or Image.FromStream would start reading at the end
                    // of the written data.
                    sMem.Position = 0;
                    using (Bitmap bmp = (Bitmap)Image.FromStream(sMem))
                    {
                        var picBuffer = ToPictureMediaBuffer(bmp);
                        picBuffer.StartTime = inputBuffer.StartTime;
                        picBuffer.EndTime = inputBuffer.EndTime;

                        AddToOutputQueue(picBuffer);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from copying or decoding, such as corrupt JPEG data, becomes
                // Failed and nothing is queued.
                return CodecOperationStatus.Failed;
            }

            return CodecOperationStatus.Success;
        }

        public override VideoFrameType Predict(MediaBuffer<byte> inputBuffer)
        {
            return VideoFrameType.IFrame;
        }

        public override void Dispose()
        {
        }

        private PictureMediaBuffer ToPictureMediaBuffer(Bitmap bmp)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadOnly, bmp.PixelFormat);
            // Example: a 640-pixel-wide 24-bit image has a stride of 1920, so 480 rows need
            // 921,600 bytes.
            var totalSize = bmpData.Stride * bmpData.Height;
            var picBuffer = GetPictureBuffer(totalSize, enableStride: true);
            Marshal.Copy(bmpData.Scan0, picBuffer.Buffer.Array, 0, picBuffer.Buffer.Count);
            picBuffer.Width = bmp.Width;
            picBuffer.Height = bmp.Height;
            picBuffer.Stride = bmpData.Stride;
            bmp.UnlockBits(bmpData);
            return picBuffer;
        }
    }
}
