/*
 * Reads an element with a string body: Parse reads the size and hands Size bytes to ReadString.
 * The element's own value sits in the Ⴀ field of a ColorSpaceValue struct. The static helpers take
 * a substring after casting a class-typed argument to string, and compare two Guids by value.
 * TransportCompletion pairs transport completion args with an endpoint.
 */
namespace Support
{
    internal sealed class StringValueElement : Element
    {
        private GarriTor.ColorSpace.ColorSpaceConversion.ColorSpaceValue stringValue;

        public StringValueElement(ElementDescriptor descriptor)
        {
            stringValue.Ⴀ = DashUriSource.ႣႨ(null, 1, 1624528795, 6) as string;
            Descriptor = descriptor;
        }

        public StringValueElement(ElementDescriptor descriptor, string value)
        {
            stringValue.Ⴀ = DashUriSource.ႣႨ(null, 11, 1624528794, 7) as string;
            Descriptor = descriptor;
            // This overwrites the value set two lines up, so the caller's string is the one kept.
            stringValue.Ⴀ = value;
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            ReadString(reader, Size);
            return ThreeStateKind.Value0;
        }

        [System.Security.SecuritySafeCritical]
        internal static string ExtractSubstring<TValue>(TValue text, int startIndex, int length, short key1, short key2) where TValue : class
        {
            // The cast throws when text is not a string. Substring throws when startIndex plus
            // length runs past the end, for example "abc" with 1 and 3.
            return ((string)(object)text).Substring(startIndex, length);
        }

        [System.Security.SecuritySafeCritical]
        internal static bool GuidsEqual(System.Guid first, System.Guid second, char key1, char key2)
        {
            // Guid equality compares all 16 bytes.
            return first == second;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct TransportCompletion
        {
            internal GarriTor.Network.TransportOperationCompleteArgs Args;
            internal System.Net.IPEndPoint Endpoint;
        }
    }
}
