/*
 * Builds tone-start functions. Each ElFunPlay overload returns a new PrivaZaFuncSendTone with
 * ToneControls.Start, converting continuous and momentary identifiers to ToneIdentifiers so that
 * one function type serves all three tone sets.
 */
using GALVETIX.PrivaZa.Functions.Mototrbo;


namespace GALVETIX.PrivaZa.Enums
{
    internal static class ToneExtensions
    {
        internal static PrivaZaFuncSendTone ElFunPlay(this ToneIdentifiers tone)
        {
            return new PrivaZaFuncSendTone
            {
                Tone = tone,
                ToneControl = ToneControls.Start
            };
        }

        /// <summary>
        /// Tone is always stored as ToneIdentifiers, so the continuous or momentary value is cast
        /// rather than looked up.
        /// </summary>
        internal static PrivaZaFuncSendTone ElFunPlay(this ContinuousToneIdentifiers tone)
        {
            return new PrivaZaFuncSendTone
            {
                Tone = (ToneIdentifiers)tone,
                ToneControl = ToneControls.Start
            };
        }

        internal static PrivaZaFuncSendTone ElFunPlay(this MomentaryToneIdentifiers tone)
        {
            return new PrivaZaFuncSendTone
            {
                Tone = (ToneIdentifiers)tone,
                ToneControl = ToneControls.Start
            };
        }
    }
}
