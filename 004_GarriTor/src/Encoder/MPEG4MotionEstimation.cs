/*
 * Holds the MPEG-4 motion search settings: a fast-search flag, an accuracy and a four-vector flag.
 * They default to fast search on, full accuracy and four vectors off.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace GarriTor.Encoder
{
    public class MPEG4MotionEstimation
    {
        private bool fastSearch = true;

        private MPEG4MotionEstimationAccuracy accuracy = MPEG4MotionEstimationAccuracy.Full;

        private bool use4MotionVectors = false;

        /// <summary>
        /// Sets the same defaults as the field initializers, so both paths give the same starting
        /// state.
        /// </summary>
        public MPEG4MotionEstimation()
        {
            fastSearch = true;
            use4MotionVectors = false;
            accuracy = MPEG4MotionEstimationAccuracy.Full;
        }

        /// <summary>
        /// Each boolean accessor is marked to marshal as a single byte (U1).
        /// </summary>
        public bool FastSearch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.fastSearch; }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.fastSearch = value; }
        }

        public MPEG4MotionEstimationAccuracy Accuracy
        {
            get { return this.accuracy; }
            set { this.accuracy = value; }
        }

        public bool Use4MotionVectors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.use4MotionVectors; }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.use4MotionVectors = value; }
        }
    }
}
