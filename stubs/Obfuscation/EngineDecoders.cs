// Stand-in for the obfuscator's runtime: the hidden-string decoder spelling GarriTor.Rtsp.RTSPManager that the built
// Codec/ files call (no such class is in the tree). It returns an opaque token made from the string's number, never
// the hidden text.
namespace GarriTor.Rtsp
{
    internal static class RTSPManager
    {
        internal static string Ⴜ(int id, int key, long check, int salt) => HiddenString.Token(id);
    }
}
