/*
 * One capture format: native ID, frame size, bit depth, color planes, frame rate and bit rate.
 */
using System;
using GarriTor.Devices;

namespace GarriTor.Devices
{
    public class CamMetrics
    {
        public Int32 ID;

        public Int32 Width;

        public Int32 Height;

        public Int32 BitCount;

        public Int32 ColorPlanes;

        public double Fps;

        public Int32 BitRate;
    }
}
