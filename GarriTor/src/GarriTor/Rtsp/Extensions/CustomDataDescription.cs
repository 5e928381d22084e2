/*
 * Describes a custom data payload by type, with version starting at 1.
 */
using System;

namespace GarriTor.Rtsp.Extensions
{
    public class CustomDataDescription
    {
        public int Version = 1;
        public CustomDataType DataType;
    }
}
