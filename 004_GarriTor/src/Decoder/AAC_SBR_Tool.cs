/*
 * Holds the SBR settings for the AAC decoder: an on/off flag, a priority and an upsample flag.
 * They default to off, Quality and on.
 */
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GarriTor.Decoder
{
    public class AAC_SBR_Tool
    {

        private bool enabled;

        private AAC_SBR_Priority priority = AAC_SBR_Priority.Quality;

        private bool upsample = true;

        /// <summary>
        /// Sets the same defaults as the field initializers, so a new instance is disabled, uses
        /// Quality and upsamples.
        /// </summary>
        public AAC_SBR_Tool()
        {
            enabled = false;
            priority = AAC_SBR_Priority.Quality;
            upsample = true;
        }

        /// <summary>
        /// Each boolean accessor here is marked to marshal as a single byte.
        /// </summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.enabled; }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.enabled = value; }
        }

        public AAC_SBR_Priority Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        public bool Upsample
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.upsample; }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.upsample = value; }
        }

    }

}
