using System;

namespace GarriTor.Devices
{
    /// <summary>
    /// The managed half of CamCapture that fetches frames from the native camera.
    /// </summary>
    public partial class CamCapture
    {
        /// <summary>
        /// Reads one frame of the selected metric (Width x Height at BitCount bits per pixel) into
        /// a buffer from the ring buffer, or a new one without it. Returns null when the camera
        /// gives no frame. The first frame starts the stream clock.
        /// </summary>
        private unsafe MediaBuffer<byte> GetFrameInternal()
        {
            if (this.cam == null || this.selectedMetric == null)
                return null;
            int size = this.selectedMetric.Width * this.selectedMetric.Height * this.selectedMetric.BitCount / 8;
            MediaBuffer<byte> frame = this.ringBuffer != null
                ? this.ringBuffer.AcquireMediaBuffer(size, true)
                : new MediaBuffer<byte>(new OffsetBuffer<byte>(size));
            fixed (byte* data = &frame.Buffer.Array[frame.Buffer.Offset])
            {
                if (!CamCaptureNative.cam_getFrame(this.cam, data, this.selectedMetric.Width, this.selectedMetric.Height, this.selectedMetric.BitCount))
                    return null;
            }
            if (this.framesServed++ == 0)
                this.startTime = DateTime.Now;
            frame.IsKeyFrame = true;
            return frame;
        }
    }
}
