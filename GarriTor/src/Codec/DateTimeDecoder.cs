#pragma warning disable 1591

namespace Codec
{
    using GarriTor.MP4Toolkit;
using System;
using System.Security;

    internal sealed class DateTimeDecoder
    {
        public DateTimeDecoder()
        {
            this.adjustment = new TrackFragmentAdjustmentBox.Ⴅ();
        }


        private TrackFragmentAdjustmentBox.Ⴅ adjustment;


        [SecuritySafeCritical]
        internal static DateTime ToDateTime(int key1, int key2)
        {
            return DateTime.UtcNow;
        }

    }


}
