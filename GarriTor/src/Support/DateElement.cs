/*
 * Keeps an element's body as raw bytes: Parse reads the size, then exactly that many bytes into
 * Data, and returns Value0. ParseDate returns the current UTC time.
 */
namespace Support
{
    internal sealed class DateElement : Element
    {
        public DateElement(ElementDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            Data = reader.ReadBytes(Size);
            return ThreeStateKind.Value0;
        }

        [System.Security.SecuritySafeCritical]
        internal static System.DateTime ParseDate(int key1, char key2)
        {
            return System.DateTime.UtcNow;
        }
    }
}
