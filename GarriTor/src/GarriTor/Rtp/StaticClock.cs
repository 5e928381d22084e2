/*
 * Captures the local time once, when the class is first initialized.
 */
using System;
namespace GarriTor.Rtp
{
    public class StaticClock
    {
        public static readonly System.DateTime ConstantTimeOffset = System.DateTime.Now;
    }
}
