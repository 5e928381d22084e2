namespace Support
{
    /// <summary>
    /// Process-wide numeric limits, set once by the static constructor below on first access to any
    /// member of this class.
    /// </summary>
    internal sealed class ConstantTable
    {
        public static short ShortValueA01;
        public static short ShortValueA02;
        public static short ShortValueA03;
        public static short ShortValueA04;
        public static short ShortValueA05;
        public static short ShortValueA06;
        public static short ShortValueA07;
        public static short ShortValueA08;
        public static short ShortValueA09;
        public static short BufferSize;
        public static short ShortValueB01;
        public static short ShortValueB02;
        public static short ShortValueB03;
        public static short ShortValueB04;
        public static short ShortValueB05;
        public static short ShortValueB06;
        public static short ShortValueB07;
        public static short ShortValueB08;
        public static short ShortValueB09;
        public static short ShortValueB10;
        public static short ShortValueC01;
        public static short ShortValueC02;
        public static short ShortValueC03;
        public static short ShortValueC04;
        public static short ShortValueC05;
        public static short ShortValueC06;
        public static short ShortValueC07;
        public static short ShortValueC08;
        public static short ShortValueC09;
        public static short ShortValueC10;
        public static ushort MaxUShortValue;
        public static int MinIntValue;
        public static int MaxIntValue;
        public static uint MaxUIntValue;
        public static long MinLongValue;
        public static long MaxLongValue;
        public static ulong MaxULongValue;
        public static short ShortValueD01;
        public static short ShortValueD02;
        public static short ShortValueD03;
        public static short ShortValueD04;
        public static short ShortValueD05;
        public static int LimitE01;
        public static long LimitE02;
        public static int LimitE03;
        public static uint LimitE04;
        public static long LimitE05;
        public static long LimitE06;
        public static ulong LimitE07;

        /// <summary>
        /// The static constructor runs once per AppDomain, before any field here is first read.
        /// Changing a value affects every reader, including array sizes taken from BufferSize or
        /// ShortValueB01.
        /// </summary>
        static ConstantTable()
        {
            ShortValueA01 = 25;
            ShortValueA02 = 100;
            ShortValueA03 = 12;
            ShortValueA04 = 7;
            ShortValueA05 = 48;
            ShortValueA06 = 32;
            ShortValueA07 = 24;
            ShortValueA08 = 5;
            // Reading FlagTable runs its field initializers first, so FlagK08 is already set here.
            // With FlagK08 = 0 this gives 25, and with 1 it gives 1. The result is fixed for the
            // rest of the process.
            ShortValueA09 = (short)(FlagTable.FlagK08 == 1 ? 1 : 25);
            BufferSize = 512;
            ShortValueB01 = 20;
            ShortValueB02 = 4;
            ShortValueB03 = 32;
            ShortValueB04 = 1;
            ShortValueB05 = 192;
            ShortValueB06 = 1;
            ShortValueB07 = 2;
            ShortValueB08 = 5;
            ShortValueB09 = 4;
            ShortValueB10 = 5;
            ShortValueC01 = 1;
            ShortValueC02 = 1;
            ShortValueC03 = 4;
            ShortValueC04 = 8;
            // C05 and C06 hold the sbyte range -128..127, and C07 holds the byte maximum 255.
            ShortValueC05 = -128;
            ShortValueC06 = 127;
            ShortValueC07 = 255;
            ShortValueC08 = 5;
            // C09 and C10 hold the short range -32768..32767.
            ShortValueC09 = -32768;
            ShortValueC10 = 32767;
            MaxUShortValue = 65535;
            MinIntValue = int.MinValue;
            MaxIntValue = int.MaxValue;
            MaxUIntValue = uint.MaxValue;
            // These long and ulong fields hold 32-bit bounds, not the 64-bit ones. 4294967295 is
            // uint.MaxValue.
            MinLongValue = -2147483648L;
            MaxLongValue = 2147483647L;
            MaxULongValue = 4294967295ul;
            // D01..D05 repeat the values of C05..C07, C09 and C10.
            ShortValueD01 = -128;
            ShortValueD02 = 127;
            ShortValueD03 = 255;
            ShortValueD04 = -32768;
            ShortValueD05 = 32767;
            LimitE01 = 65535;
            LimitE02 = -21474836473L;
            LimitE03 = int.MaxValue;
            LimitE04 = uint.MaxValue;
            // E05..E07 are the full 64-bit bounds, unlike MinLongValue..MaxULongValue above.
            LimitE05 = long.MinValue;
            LimitE06 = long.MaxValue;
            LimitE07 = ulong.MaxValue;
        }
    }
}
