// Stand-in for the obfuscator's runtime: the other hidden-string decoder spellings that GarriTor's files call
// (GarriTor.Timing.ThisThread, Support.DecodeContext, Support.Formats, Support.ObjectFactory). Each returns an opaque
// token made from the string's number, never the hidden text.
namespace GarriTor.Timing
{
    internal static class ThisThread
    {
        internal static string DecodeString(int id, object context, int key) => HiddenString.Token(id);
        internal static string LoadString(int id, object context, int key) => HiddenString.Token(id);
        internal static string Ⴀ(int id, object context, int key) => HiddenString.Token(id);
    }
}

namespace Support
{
    internal static class DecodeContext
    {
        internal static string DecodeString(object context, int id, object state, int key) => HiddenString.Token(id);
    }

    internal static class Formats
    {
        internal static string DecodeString(int key, int check, int id) => HiddenString.Token(id);
        internal static string ႷႰ(int key, int check, int id) => HiddenString.Token(id);
    }

    internal static class ObjectFactory
    {
        internal static string DecodeString(int key, object context, int id, object state) => HiddenString.Token(id);
        internal static string LoadString(int key, object context, int id, object state) => HiddenString.Token(id);
    }
}
