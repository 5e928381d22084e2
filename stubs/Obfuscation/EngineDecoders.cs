// Stand-in for the obfuscator's runtime: the hidden-string decoder spelling GarriTor.Rtsp.RTSPManager.Ⴜ that the built
// Codec/BitStreamReader calls. The obfuscator hosted it on the old RTSP manager class RTSPManager, which is not in the
// tree (the built Rtsp/RtspManager is its successor and has no such member). It returns an opaque token made from the
// string's number, never the hidden text.
namespace GarriTor.Rtsp
{
    internal static class RTSPManager
    {
        internal static string Ⴜ(int id, int key, long check, int salt) => HiddenString.Token(id);
    }
}
