/*
 * Lists the attached displays through Windows Forms as capture-device descriptions and gives each
 * one a capture region. GetScreenDevices builds one description per screen, passing the screen's
 * device name for two arguments along with its primary flag. GetScreenFormats reads
 * Screen.AllScreens again and matches a description to a live screen by comparing its DevicePath
 * with each device name, then returns a single whole-screen region.
 */
using GarriTor.Devices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarriTor.Helpers
{
    public static class ScreenInformation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ScreenCaptureDeviceInformation> GetScreenDevices()
        {
            List<ScreenCaptureDeviceInformation> screenDeviceListing = new List<ScreenCaptureDeviceInformation>();

            foreach (Screen screen in Screen.AllScreens)
            {
                ScreenCaptureDeviceInformation screenInfo = new ScreenCaptureDeviceInformation(
                    screen.DeviceName,
                    screen.DeviceName,
                    screen.Primary);

                screenDeviceListing.Add(screenInfo);
            }

            return screenDeviceListing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ScreenCaptureDeviceFormat> GetScreenFormats(ScreenCaptureDeviceInformation screenInfo)
        {
            // ensure proper screen exists
            Screen tempScreen = null;

            foreach (Screen screen in Screen.AllScreens)
            {
                // The first screen whose device name equals the path is used; later screens are
                // not checked.
                if (screen.DeviceName == screenInfo.DevicePath)
                {
                    tempScreen = screen;
                    break;
                }
            }

            // With no matching screen the result is null, not an empty list, so callers must check
            // for null.
            if (tempScreen == null)
                return null;

            // start creating the resolution classes
            List<ScreenCaptureDeviceFormat> resolutionList = new List<ScreenCaptureDeviceFormat>();

            // Bounds are in virtual-desktop coordinates, so a screen placed left of the primary
            // can have a negative Left, e.g. -1920 for a 1920-pixel-wide screen.
            ScreenCaptureDeviceFormat format = new ScreenCaptureDeviceFormat()
            {
                ID = 1,
                Left = tempScreen.Bounds.Left,
                Top = tempScreen.Bounds.Top,
                Width = tempScreen.Bounds.Width,
                Height = tempScreen.Bounds.Height,
                ScreenBoundType = ScreenBoundType.WholeScreen
            };

            resolutionList.Add(format);

            return resolutionList;
        }
    }
}
