// Stand-in for the native capture library behind 004's CamCapture (a C++ camera object and its
// exported functions). No camera is attached here: the stand-in camera paints an RGB24 test pattern
// of vertical colour bars that move one bar per frame, until it is stopped.
using System;
using System.Runtime.InteropServices;

namespace Devices
{
    public struct CamCapture
    {
        public int SelectedMetricId;
        public int FrameCounter;
        public int Stopped;
    }
}

namespace GarriTor.Devices
{
    internal static unsafe class CamCaptureNative
    {
        public static void* alloc(ulong size)
        {
            return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
        }

        public static void delete(void* memory)
        {
            if (memory != null)
                Marshal.FreeHGlobal((IntPtr)memory);
        }

        public static global::Devices.CamCapture* new_CamCapture(global::Devices.CamCapture* memory)
        {
            *memory = new global::Devices.CamCapture { SelectedMetricId = -1 };
            return memory;
        }

        public static void delete_CamCapture(global::Devices.CamCapture* cam)
        {
        }

        public static bool cam_selectMetric(global::Devices.CamCapture* cam, int id)
        {
            cam->SelectedMetricId = id;
            cam->Stopped = 0;
            return true;
        }

        public static void cam_stopDevice(global::Devices.CamCapture* cam)
        {
            cam->Stopped = 1;
        }

        /// <summary>
        /// The device is reported lost once it has been stopped.
        /// </summary>
        public static bool cam_isDeviceLost(global::Devices.CamCapture* cam)
        {
            return cam->Stopped != 0;
        }

        public static bool cam_getFrame(global::Devices.CamCapture* cam, byte* data, int width, int height, int bitCount)
        {
            if (cam->SelectedMetricId < 0 || cam->Stopped != 0 || bitCount != 24)
                return false;
            int shift = cam->FrameCounter++;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int bar = (x * 8 / width + shift) % 8;
                    byte* pixel = data + (y * width + x) * 3;
                    pixel[0] = (byte)((bar & 1) != 0 ? 255 : 0);
                    pixel[1] = (byte)((bar & 2) != 0 ? 255 : 0);
                    pixel[2] = (byte)((bar & 4) != 0 ? 255 : 0);
                }
            }
            return true;
        }
    }
}
