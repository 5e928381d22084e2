namespace Support
{
    /// <summary>
    /// Process-wide switches stored as short. The shown code only tests for 1, so treat 0 and 1 as
    /// the only meaningful values.
    /// </summary>
    internal sealed class FlagTable
    {
        /// <summary>
        /// These are plain field initializers, so they run before the ConstantTable static
        /// constructor can read any of them.
        /// </summary>
        public static short FlagF01 = 0;
        public static short FlagF02 = 0;
        public static short FlagF03 = 0;
        public static short FlagF04 = 1;
        public static short FlagF05 = 0;
        public static short FlagF06 = 0;
        public static short FlagF07 = 0;
        public static short FlagF08 = 0;
        public static short FlagF09 = 0;
        public static short FlagF10 = 0;
        public static short FlagG01 = 0;
        public static short FlagG02 = 0;
        public static short FlagG03 = 0;
        public static short FlagG04 = 1;
        public static short FlagG05 = 1;
        public static short FlagG06 = 1;
        public static short FlagG07 = 1;
        public static short FlagG08 = 1;
        public static short FlagG09 = 0;
        public static short FlagG10 = 1;
        public static short FlagH01 = 0;
        public static short FlagH02 = 0;
        public static short FlagH03 = 0;
        public static short FlagH04 = 0;
        public static short FlagH05 = 1;
        public static short FlagH06 = 1;
        public static short FlagH07 = 1;
        public static short FlagH08 = 1;
        public static short FlagH09 = 1;
        public static short FlagH10 = 0;
        public static short FlagI01 = 0;
        public static short FlagI02 = 0;
        public static short FlagI03 = 0;
        public static short FlagI04 = 0;
        public static short FlagI05 = 1;
        public static short FlagI06 = 0;
        public static short FlagI07 = 0;
        public static short FlagI08 = 1;
        public static short FlagI09 = 1;
        public static short FlagI10 = 1;
        public static short FlagJ01 = 0;
        public static short FlagJ02 = 0;
        public static short FlagJ03 = 0;
        public static short FlagJ04 = 1;
        public static short FlagJ05 = 0;
        public static short FlagJ06 = 0;
        public static short FlagJ07 = 1;
        public static short FlagJ08 = 1;
        public static short FlagJ09 = 1;
        public static short FlagJ10 = 0;
        /// <summary>
        /// Changing FlagK08 changes ConstantTable.ShortValueA09, which is computed once and not
        /// recomputed afterwards.
        /// </summary>
        public static short FlagK01 = 1;
        public static short FlagK02 = 1;
        public static short FlagK03 = 1;
        public static short FlagK04 = 1;
        public static short FlagK05 = 1;
        public static short FlagK06 = 1;
        public static short FlagK07 = 1;
        /// <summary>
        /// FlagK08 is read by the ConstantTable static constructor. Its value at first access to
        /// ConstantTable decides ShortValueA09, so later writes have no effect there.
        /// </summary>
        public static short FlagK08 = 0;
        public static short FlagK09 = 0;
        public static short FlagK10 = 0;
        public static short FlagL01 = 0;
    }
}
