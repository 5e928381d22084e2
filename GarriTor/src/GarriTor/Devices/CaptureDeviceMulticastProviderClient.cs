using System;

namespace GarriTor.Devices
{
    /// <summary>
    /// One viewer of a shared capture source; each instance keeps its own frame count and start
    /// time, so several viewers can read the same source independently.
    /// </summary>
    public class CaptureDeviceMulticastProviderClient
    {
        #region " Constructors "
        public CaptureDeviceMulticastProviderClient()
        {
            // Placeholder only; when TimeRelativeToSelf is true, GetFrame resets this on the first
            // frame, so timecodes start near zero.
            this.StartTime = DateTime.UtcNow;
            this.Id = Guid.NewGuid();
            this.FramesReceived = 0;
            this.TimeRelativeToSelf = true;
        }
        #endregion

        #region " Variables "

        internal CaptureDeviceMulticastProvider Parent;
        internal DateTime StartTime;

        /// <summary>
        /// Use this property to specify your desired frame width to be returned.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Use this property to specify your desired frame height to be returned.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Sends hints to the client as to whether the captuerd frame should be timecoded relative to things like a clock, or at the time the client requests the next frame (time relative to self)
        /// By default this value is true, which means on the first frame, the start time will be timecoded as 0, rather than 123456242 according to your system clock.
        /// </summary>
        public bool TimeRelativeToSelf { get; set; }

        /// <summary>
        /// The Id of this client. You may use this to see who is requesting images.
        /// </summary>
        public Guid Id { get; internal set; }

        /// <summary>
        /// The amount of frames this client has received.
        /// </summary>
        public long FramesReceived { get; internal set; }

        #endregion

        #region " Methods "

        /// <summary>
        /// Returns null when the source has no frame or the transform yields nothing;
        /// FramesReceived is not advanced in either case.
        /// </summary>
        public MediaBuffer<byte> GetFrame()
        {
            if (this.Parent == null)
            {
                throw new ArgumentNullException("Parent");
            }

            MediaBuffer<byte> original = this.Parent.GetNextFrame(this);

            if (original == null)
                return null;

            MediaBuffer<byte> output = original;

            // The transform receives the requested Width and Height; a frame that is not a
            // PictureMediaBuffer reaches it as null.
            if (this.Parent.TransformFunction != null)
                output = this.Parent.TransformFunction(original as PictureMediaBuffer, this.Width, this.Height);

            if (output == null)
                return null;

            // A viewer never gets the shared frame itself (no transform, or one that hands back its
            // input), so the times it stamps below stay its own.
            if (output == original)
                output = original.DeepCopy();

            if (this.TimeRelativeToSelf)
            {
                if (this.FramesReceived == 0)
                {
                    this.StartTime = DateTime.UtcNow;
                }

                // Duration is read from the untransformed frame, so resizing never changes the
                // span written to the output.
                TimeSpan duration = original.Duration;

                // Example: a first frame at 0 s with a 40 ms duration gets 0–40 ms; a frame read
                // 1.5 s later gets 1.5–1.54 s.
                output.StartTime = DateTime.UtcNow - this.StartTime;
                output.EndTime = output.StartTime + duration;
            }

            // Counted only after a frame is returned, so a null result leaves the next frame as
            // "first" and restarts the clock.
            this.FramesReceived++;
            
            return output;
        }
        #endregion
    }
}
