using System;

namespace Codec
{
    #region GainParams Class

    /// <summary>
    /// Holds three values together with a gain and a pitch.
    /// </summary>
    internal sealed class GainParams
    {
        internal int[] Values;
        internal float Gain;
        internal float Pitch;

        /// <summary>
        /// Values is always three entries. A longer input array makes Array.Copy throw, and a
        /// shorter one leaves zeros.
        /// </summary>
        public GainParams(int[] values, float gain, float pitch)
        {
            this.Values = new int[3];
            Array.Copy(values, 0, Values, 0, values.Length);

            this.Gain = gain;
            this.Pitch = pitch;
        }

        /// <summary>
        /// The copy gets its own Values array.
        /// </summary>
        public GainParams(GainParams copy) : this(copy.Values, copy.Gain, copy.Pitch) {}
    } // GainParams
    #endregion
}
