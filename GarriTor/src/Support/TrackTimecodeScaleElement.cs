/*
 * Looks up its descriptor from the TrackTimecodeScale type. Parse reads a floating-point value of
 * Size bytes into Ratio and returns Value0. TryParseUnsigned casts its class-typed text to string
 * and forwards it to uint.TryParse with the given styles and provider.
 */
namespace Support
{
    internal sealed class TrackTimecodeScaleElement : Element
    {
        public TrackTimecodeScaleElement()
        {
            Descriptor = GarriTor.Container.ElementIdMap.Ⴜ(GarriTor.Container.ElementType.TrackTimecodeScale);
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            Ratio = reader.ReadDouble(Size);
            return ThreeStateKind.Value0;
        }

        [System.Security.SecuritySafeCritical]
        internal static bool TryParseUnsigned<TText, TProvider>(TText text, System.Globalization.NumberStyles styles, TProvider provider, ref uint result, int key1, int key2) where TText : class where TProvider : System.IFormatProvider
        {
            // On failure uint.TryParse sets result to 0 and returns false. "4294967296" fails
            // because it overflows uint.
            return uint.TryParse((string)(object)text, styles, provider, out result);
        }
    }
}
