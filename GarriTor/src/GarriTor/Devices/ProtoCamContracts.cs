namespace GarriTor.Devices
{
    public delegate void ProtoCamConnectedDelegate(ProtoCamClient sender, ProtoCamConnectEventArgs eventArgs);

    public delegate void ProtoCamDisconnectedDelegate(ProtoCamClient sender);

    /// <summary>
    /// The remote virtual camera that ProtoCamClient feeds. SetFrameBuffer takes an RGB24 picture as
    /// base64 of a zlib stream.
    /// </summary>
    public interface IProtoCamService
    {
        void SetFrameBuffer(int width, int height, string frameBuffer);
        int GetDisplayWidth();
        int GetDisplayHeight();
        int GetFramesPerSecond();
        string GetParentProcessName();
        int GetMajorVersion();
        int GetMinorVersion();
        void UpdateKeepAlive();
    }
}
