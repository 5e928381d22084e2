using System;

namespace GarriTor.Devices
{
    /// <summary>
    /// Display settings read from the camera service when a connection is made; ColorDepth is
    /// always set to 24 by the client, not read from the service.
    /// </summary>
    public class ProtoCamConnectEventArgs : EventArgs
    {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public int FramesPerSecond { get; internal set; }
        public int ColorDepth { get; internal set; }
        public string ParentProcessName { get; internal set; }

        public int MajorVersion { get; internal set; }
        public int MinorVersion { get; internal set; }
    }
}
