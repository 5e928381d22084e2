/*
 * Wraps a native camera capture object in a disposable managed class. The constructor builds the
 * object in a 224-byte native block and keeps the pointer. SelectMetrics, Stop and IsDeviceLost
 * pass that pointer to CamCaptureNative. GetFrame stamps each frame from GetFrameInternal with
 * times based on startTime and on the Fps of the metrics last given to SelectMetrics, so
 * SelectMetrics must be called before GetFrame.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using GarriTor.Decoder;

namespace GarriTor.Devices
{
    public partial class CamCapture : IDisposable
    {
        private bool m_isDisposed = false;

        private bool basicMode = true;

        /// <summary>
        /// Null after disposal or when alloc returned null; passed unchanged to each native call.
        /// </summary>
        private unsafe global::Devices.CamCapture* cam;

        private string devName_;

        private string devDisplayName_;

        /// <summary>
        /// The last answer of the native side to IsDeviceLost; true until the first read.
        /// </summary>
        private bool isDeviceLost = true;

        private bool devicelistQueried = false;

        private int framesServed = 0;

        private DateTime startTime;

        private CamMetrics selectedMetric;

        private ILockableRingBuffer<MediaBuffer<byte>> ringBuffer;

        public unsafe CamCapture()
        {
            m_isDisposed = false;
            global::Devices.CamCapture* memory = (global::Devices.CamCapture*)CamCaptureNative.alloc(224UL);
            bool constructed = false;
            global::Devices.CamCapture* instance;
            try
            {
                // If alloc returns null, instance stays null and the native constructor does not
                // run.
                instance = memory != null ? CamCaptureNative.new_CamCapture(memory) : null;
                constructed = true;
            }
            finally
            {
                // Frees the raw block only when new_CamCapture threw, so a failed construction
                // does not keep the memory.
                if (!constructed)
                {
                    CamCaptureNative.delete(memory);
                }
            }
            cam = instance;
            devName_ = "";
            devicelistQueried = false;
            basicMode = true;
            framesServed = 0;
            isDeviceLost = true;
            DelegateInvocation.Invoke();
        }

        /// <summary>
        /// m_isDisposed guards this method, so a second call does nothing. The native destructor
        /// runs before its memory is freed.
        /// </summary>
        private unsafe void Dispose_Managed()
        {
            if (this.m_isDisposed == false)
            {
                global::Devices.CamCapture* native_instance = this.cam;
                if (native_instance != null)
                {
                    CamCaptureNative.delete_CamCapture(native_instance);
                    CamCaptureNative.delete(native_instance);
                }
                this.cam = null;
                this.m_isDisposed = true;
            }
        }

        /// <summary>
        /// Does the same release without checking or setting m_isDisposed. Setting cam to null
        /// stops a repeat call from freeing the object twice.
        /// </summary>
        private unsafe void Dispose_Unmanaged()
        {
            global::Devices.CamCapture* native_instance = this.cam;
            if (native_instance != null)
            {
                CamCaptureNative.delete_CamCapture(native_instance);
                CamCaptureNative.delete(native_instance);
            }
            this.cam = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SelectMetrics(CamMetrics metrics)
        {
            // The metrics are kept so GetFrame can get the frame length. The native side receives
            // only the ID, and its answer is returned.
            this.selectedMetric = metrics;
            return CamCaptureNative.cam_selectMetric(this.cam, metrics.ID);
        }

        public string DeviceName
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public unsafe void Stop()
        {
            CamCaptureNative.cam_stopDevice(this.cam);
        }

        public MediaBuffer<byte> GetFrame()
        {
            MediaBuffer<byte> frame = this.GetFrameInternal();
            // A null frame returns here, before selectedMetric is read.
            if (frame == null)
            {
                return null;
            }
            // Example: with Fps 25, a frame read 2 s after startTime gets StartTime 2 s and
            // EndTime 2.04 s. An Fps of 0 makes FromSeconds throw OverflowException.
            TimeSpan streamStartTime = DateTime.Now - this.startTime;
            frame.StartTime = streamStartTime;
            TimeSpan frameLength = TimeSpan.FromSeconds(1d / this.selectedMetric.Fps);
            TimeSpan frameEndTime = streamStartTime + frameLength;
            frame.EndTime = frameEndTime;
            return frame;
        }

        public bool BasicMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.basicMode;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.basicMode = value;
            }
        }


        public unsafe bool IsDeviceLost
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The native side is queried on every read.
                this.isDeviceLost = CamCaptureNative.cam_isDeviceLost(this.cam);
                return this.isDeviceLost;
            }
        }

        public void SetRingBuffer(ILockableRingBuffer<MediaBuffer<byte>> ringBuffer)
        {
            this.ringBuffer = ringBuffer;
        }

        /// <summary>
        /// true takes the guarded path through Dispose_Managed; false goes to Dispose_Unmanaged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            if (disposeManagedResources)
            {
                this.Dispose_Managed();
            }
            else
            {
                this.Dispose_Unmanaged();
            }
        }

        /// <summary>
        /// Suppresses finalization once the native memory has been released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
