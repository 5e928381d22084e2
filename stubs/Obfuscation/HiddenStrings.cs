// Stand-in for the obfuscator's runtime: the hidden-string decoders and init calls that the source calls but
// that are not in the tree. A decoder returns an opaque token made from its arguments, never the hidden text;
// the init and invocation calls do nothing.
namespace lJ0JeNlhA6HyY5T4sa
{
    public static class kQIDpGJZohJ3hwkQOM
    {
        public static string eHKWi70hB(int id) => HiddenString.Token(id);
    }
}

namespace zfR33ABPehaUECTATZ
{
    public static class Ex2MgV2OuE9oMg3nqf
    {
        public static void ufrba4oz4cAAG() { }
    }
}

public static class HiddenString
{
    public static string Token(int id) => "#" + id;
}

public static class StringTable
{
    public static string Get(int id) => HiddenString.Token(id);
}

public static class StringObfuscator
{
    public static string Decrypt(int id) => HiddenString.Token(id);
}

public static class DelegateInvocation
{
    public static void Invoke() { }
}
