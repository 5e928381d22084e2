// Stand-in for the obfuscator's string decoders that the container files call: exceptionLocalizer.GetTextByID (MP4
// sample tables), StringResources.A (Matroska element defaults), LanguageManager.Translate (MPEG-TS PES messages) and
// the DASH string table ug.
// Each returns an opaque token made from the string's number, never the hidden text.
internal static class exceptionLocalizer
{
    internal static string GetTextByID(int id) => HiddenString.Token(id);
}

internal static class StringResources
{
    internal static string A(int id) => HiddenString.Token(id);
}

internal static class LanguageManager
{
    internal static string Translate(string owner, int id) => HiddenString.Token(id);
}

// The DASH manifest writers' obfuscated string table (ug.dq ... ug.ec): presentation id and type, language, MIME
// types, codecs, frame rate and aspect ratio. Each field holds an opaque token named after the field.
internal static class ug
{
    internal static readonly string dq = "#ug.dq";
    internal static readonly string dr = "#ug.dr";
    internal static readonly string dw = "#ug.dw";
    internal static readonly string dx = "#ug.dx";
    internal static readonly string dy = "#ug.dy";
    internal static readonly string dz = "#ug.dz";
    internal static readonly string ea = "#ug.ea";
    internal static readonly string eb = "#ug.eb";
    internal static readonly string ec = "#ug.ec";
}
