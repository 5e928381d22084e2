namespace Codec
{
    internal sealed class LengthProbe
    {
        public uint ValueA;
        public uint ValueB;
        public uint ValueC;
        public uint ValueD;
        
        [System.Security.SecuritySafeCritical]
        internal static long ComputeLength<T0>(T0 value, char first, char second)
        {
            if ((first ^ second) - 107 != 0)
            {
                return 3L;
            }

            // A value that is not an array makes this cast null and throws.
            return (value as System.Array).LongLength;
        }
    }
}
