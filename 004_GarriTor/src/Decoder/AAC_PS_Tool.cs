/*
 * Holds one on/off flag, false by default. Its property accessors are marked to marshal as a
 * one-byte value (U1).
 */
using System.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GarriTor.Decoder
{
    public class AAC_PS_Tool
    {
        private bool enabled = false;

        public AAC_PS_Tool()
        {
            enabled = false;
        }

        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.enabled; }

            [param: MarshalAs(UnmanagedType.U1)]
            set { this.enabled = value; }
        }
    }
}
