/*
 * Extends MasterElement with a gated digit test, and adds a holder for a period, its presentation
 * and an elapsed time.
 */
namespace Codec
{
    using GarriTor;
    using GarriTor.Dash;
    using System;
    using System.Security;

    internal sealed class DigitChecker : MasterElement
    {
        public DigitChecker(ActivatorEntry entry) : base(entry)
        {
        }

        /// <summary>
        /// Returns false unless key XOR check is 28 (key 30 with check 2 passes); only then is
        /// value tested with char.IsDigit.
        /// </summary>
        [SecuritySafeCritical]
        internal static bool MatchDigit(char value, int check, int key)
        {
            if (((key ^ check) - 28) != 0)
            {
                return false;
            }
            return char.IsDigit(value);
        }

        internal sealed class PeriodContext
        {
            internal Period CurrentPeriod;
            internal DashMediaPresentation Presentation;
            internal TimeSpan Elapsed;
        }
    }
}
