namespace Codec
{
    using System.Security;
    using System.Threading;

    internal sealed class IntTriple
    {
        internal int FirstValue;
        internal int SecondValue;
        internal int ThirdValue;

        public IntTriple(int maximum, int confidence, int predefinedSabrModeBounceCount)
        {
            this.FirstValue = maximum;
            this.SecondValue = confidence;
            this.ThirdValue = predefinedSabrModeBounceCount;
        }

        [SecuritySafeCritical]
        internal static void WaitThenAdvance(int milliseconds, short key, char salt)
        {
            // Sleeps only when salt XOR key equals 8. Otherwise it returns at once.
            if ((salt ^ key) == 8)
            {
                Thread.Sleep(milliseconds);
            }
        }
    }
}
