/*
 * Recomputes the working target ႭႼ, the bound ႣႷ and several counters on a rate-control record
 * passed by reference, using the record's fill levels, limits and percentages. UpdateBitrate runs
 * as a state machine: the integer step selects a switch case, each case does one assignment or
 * test and sets the next step, and the only return is in case 11. The target is built in stages.
 * First a floor, lowerBound, is chosen by mode ႼႣ. Then amounts are taken from ႥႰ, ႳႨ and ႳႼ
 * without pushing ႭႼ under that floor, and the result is scaled by several clamped percentages.
 * UpdateRateState and MixFilterEntry are the only methods it calls.
 */
namespace Codec
{
    internal static partial class ResidueDecoder
    {
        /// <summary>
        /// The record is passed by ref, so every write to its fields, including those reached
        /// through bzl and bzi, changes the caller's copy; nothing is returned.
        /// </summary>
        public static void UpdateBitrate(ref LzmaDecoder state)
        {
            // These locals start at zero because C# needs definite assignment across the switch,
            // and a path can read one that it never set. fxw, fyd, fzi and gab need no initializer
            // because each is written and read inside the same case.
            int lowerBound = 0, amount = 0, reduction = 0, divisor = 0, percent = 0, level = 0, range = 0, offset = 0;
            int excess = 0, quality = 0, share = 0, total = 0, ratio = 0, baseValue = 0, count = 0, denominator = 0, numerator = 0;
            int fxw, fyd, fzi, gab;
            // These arrays are only read, and only inside step expressions, where an element minus
            // a constant gives the next case number; none of their values enters the arithmetic on
            // the record.
            byte[] participantBytes = GarriTor.Rtp.ParticipantHelper.ႤႨ;
            byte[] headerBytes = GarriTor.Rtsp.BaseHeader.ႠႠ;
            char[] visualChars = VisualEntry.Table;
            char[] channelChars = ChannelTables.Ⴃ;
            int[] esdInts = GarriTor.MP4Toolkit.ESDBox.ႰႳ;
            char[] separatorChars = TextBox.Separators;
            char[] eosChars = GarriTor.Rtsp.EosReason.Ⴗ;
            int[] stateWords = StateBlock.DefaultWords;
            int[] coefficientInts = CoefficientTables.ႤႼ;
            int[] scratchInts = BitReader.ScratchInts;
            char[] parserChars = GarriTor.Rtsp.ParserHelper.ႭႣ;
            char[] sessionChars = GarriTor.Rtsp.SessionInformation.Ⴄ;
            char[] scaleChars = GarriTor.Rtsp.Scale.ႤႥ;
            char[] lookupChars = StreamState2.Lookup;
            int[] vorbisInts = GarriTor.Decoder.VorbisDecoder.ႤႭ;
            // 118 has no case label, so the first pass lands in default, which resets lowerBound
            // and branches on ႼႣ.
            int step = 118;
            // The loop has no exit condition of its own; it ends when a case sets step to 11.
            while (true)
            {
                switch (step)
                {
                    case 0:
                        step = state.ႳႳ != 0 ? coefficientInts[210] - 38768 : 39;
                        break;
                    case 1:
                        step = state.cbp >= state.bzl.ႨႤ ? 34 : parserChars[121] - 15702;
                        break;
                    case 2:
                        // Interpolates ႣႷ linearly from ႠႼ down to ႨႨ as level runs from a quarter
                        // of ႨႤ up to ႨႤ. At the quarter mark offset is 0 and ႣႷ is ႠႼ; at ႨႤ
                        // offset is three quarters of ႨႤ and ႣႷ is ႨႨ. With ႨႤ = 400, ႠႼ = 40, ႨႨ
                        // = 20 and level = 250, range is 20, offset 150 and the divisor 300, so ႣႷ
                        // = 40 - 10 = 30.
                        state.ႣႷ = state.ႠႼ - range * offset / (state.bzl.ႨႤ * 3 / 4);
                        step = parserChars[187] - 39751;
                        break;
                    case 3:
                        step = state.ႼႣ != 0 ? 89 : headerBytes[58] - 76;
                        break;
                    case 4:
                        share = ratio;
                        step = vorbisInts[214] - 64633;
                        break;
                    case 5:
                        // percent is the shortfall of ႠႳ below ႨႤ, taken per hundredth of ႨႤ: ႨႤ =
                        // 1000 gives divisor 11, and ႠႳ = 450 gives 550 / 11 = 50. Cases 51, 69,
                        // 130 and 137 test it against 0 and 100, and cases 76, 84, 122 and 131
                        // supply those limits before case 102 uses it.
                        percent = (state.bzl.ႨႤ - state.ႠႳ) / divisor;
                        step = channelChars[308] - 55856;
                        break;
                    case 6:
                        state.ႭႼ -= amount;
                        step = scratchInts[170] - 19302;
                        break;
                    case 7:
                        state.ႥႳ -= amount;
                        state.ႭႼ = state.ႥႰ - amount;
                        step = 79;
                        break;
                    case 8:
                        // A target under the floor is raised to lowerBound by case 9, so ႭႼ does
                        // not leave this test below the floor.
                        step = state.ႭႼ >= lowerBound ? 123 : 9;
                        break;
                    case 9:
                        state.ႭႼ = lowerBound;
                        step = coefficientInts[164] - 41851;
                        break;
                    case 10:
                        step = state.ႭႷႭ < 15 ? esdInts[95] - 50928 : eosChars[255] - 61723;
                        break;
                    case 11:
                        return;
                    case 12:
                        fyd = state.ႳႨ;
                        reduction = fyd;
                        // reduction takes ႳႨ here, or ႳႼ in case 18, and case 81 caps it at the
                        // room above lowerBound. Case 13 then removes it from both the source
                        // field and ႭႼ. With ႭႼ = 900, lowerBound = 300 and ႳႨ = 800, the cap
                        // gives 600, so ႳႨ becomes 200 and ႭႼ becomes 300.
                        step = reduction <= state.ႭႼ - lowerBound ? 13 : 81;
                        break;
                    case 13:
                        state.ႳႨ -= reduction;
                        state.ႭႼ -= reduction;
                        step = 100;
                        break;
                    case 14:
                        step = state.ႳႥ < IntegerBounds.Depth << 1 ? 103 : channelChars[110] - 26510;
                        break;
                    case 15:
                        step = state.ႠႳ >= state.bzl.ႨႤ ? 128 : separatorChars[286] - 16370;
                        break;
                    case 16:
                        state.ႣႷ = state.ႠႼ;
                        step = 95;
                        break;
                    case 17:
                        step = state.ႠႳ < state.cbp ? participantBytes[76] : 20;
                        break;
                    case 18:
                        fyd = state.ႳႼ;
                        reduction = fyd;
                        step = reduction <= state.ႭႼ - lowerBound ? 13 : 81;
                        break;
                    case 19:
                        lowerBound = state.ႨႷ;
                        step = lowerBound >= state.ႥႼ >> 5 ? headerBytes[58] + 0 : participantBytes[181] - 119;
                        break;
                    case 20:
                        fzi = state.cbp;
                        level = fzi;
                        step = coefficientInts[30] - 17315;
                        break;
                    case 21:
                        fxw = state.ႥႥ;
                        amount = fxw;
                        // When ႥႥ exceeds the room above the floor, case 62 cuts amount to exactly
                        // ႥႰ - lowerBound, and case 7 then leaves ႭႼ at lowerBound. With ႥႰ =
                        // 1000, lowerBound = 250 and ႥႥ = 900, amount is 750 and ႭႼ ends at 250.
                        // ႥႳ is lowered by the same amount.
                        step = amount <= state.ႥႰ - lowerBound ? 7 : 62;
                        break;
                    case 22:
                        step = state.cbo == 0 ? 109 : 124;
                        break;
                    case 23:
                        state.bzi.ႥႳ = CodecLimits.oz;
                        step = 59;
                        break;
                    case 24:
                    case 94:
                        excess = 100;
                        step = parserChars[250] - 12617;
                        break;
                    case 25:
                        // excess is the overshoot of cbp above ႨႤ, as a percentage of ႰႣ * 8. The
                        // 8L makes that divisor a long, and the quotient is cast back to int. cbp
                        // - ႨႤ = 4000 with ႰႣ = 1000 gives 400000 / 8000 = 50. Cases 129 and 120
                        // test the 100 and 0 limits, and cases 24, 94 and 58 supply them.
                        excess = (int)(100 * (state.cbp - state.bzl.ႨႤ) / (state.ႰႣ * 8L));
                        step = 129;
                        break;
                    case 26:
                        state.ႣႷ = state.ႠႼ;
                        step = parserChars[257] - 28973;
                        break;
                    case 27:
                        step = state.ႳႼ <= state.ႳႨ ? headerBytes[235] - 97 : stateWords[35] - 18794;
                        break;
                    case 28:
                        step = state.ႣႨ == 0 ? 65 : esdInts[64] - 45253;
                        break;
                    case 29:
                        // amount comes in as a whole percentage and becomes that share of ႭႼ here:
                        // ႭႼ = 2000 with amount 5 gives a cut of 100. Case 77 replaces a cut that
                        // would pass the floor with ႭႼ - lowerBound.
                        amount = state.ႭႼ * amount / 100;
                        step = amount <= state.ႭႼ - lowerBound ? parserChars[190] - 7076 : scratchInts[83] - 8189;
                        break;
                    case 30:
                        // share is the percentage of the four ccw counters held in entries 2 and
                        // 3: ccw = {10, 20, 30, 40} gives total 100 and share 70. Case 98 skips
                        // this step when total is 0, so the division never sees a zero total.
                        share = (state.ccw[2] + state.ccw[3]) * 100 / total;
                        step = 107;
                        break;
                    case 31:
                        // A non-negative bzl.ႨႷ becomes quality in case 126; case 55 takes quality
                        // from cbc[1] instead.
                        step = state.bzl.ႨႷ < 0 ? scratchInts[106] - 58706 : 126;
                        break;
                    case 32:
                        step = state.ႼႣ != 0 ? parserChars[338] - 15408 : channelChars[290] - 36154;
                        break;
                    case 33:
                        step = state.bzv != 0 ? esdInts[224] - 46214 : 85;
                        break;
                    case 34:
                        step = state.cbp <= state.bzl.ႨႤ ? 37 : headerBytes[77];
                        break;
                    case 35:
                        state.ႣႷ = state.ႣႳ + 1;
                        step = visualChars[104] - 47964;
                        break;
                    case 36:
                        state.ႣႷ = state.ႠႼ;
                        step = 96;
                        break;
                    case 37:
                        step = state.ႼႷ == 0 ? headerBytes[10] : scratchInts[238] - 61352;
                        break;
                    case 38:
                        step = state.ႰႨ != 0 ? scaleChars[138] - 64045 : eosChars[38] - 32301;
                        break;
                    case 39:
                        step = state.ႣႨ != 0 ? coefficientInts[95] - 12696 : 31;
                        break;
                    case 40:
                        // Cases 46, 87 and 121 finish their target here; copying ႳႳ into ႳႥ is the
                        // last write before case 11 returns.
                        state.ႳႥ = state.ႳႳ;
                        step = 11;
                        break;
                    case 41:
                        // Raises ႭႼ by half of excess: excess 40 gives ႭႼ * 120 / 100, and the cap
                        // of 100 allows at most one and a half times.
                        state.ႭႼ = state.ႭႼ * (100 + excess / 2) / 100;
                        step = 37;
                        break;
                    case 42:
                        step = state.cbo == 0 ? 36 : 113;
                        break;
                    case 43:
                        range = state.ႠႼ - state.ႨႨ;
                        offset = level - state.bzl.ႨႤ / 4;
                        step = 2;
                        break;
                    case 44:
                        // For a non-negative value, numerator >> 7 is numerator / 128. When that
                        // does not exceed denominator, case 91 multiplies before dividing and
                        // keeps the fraction. Otherwise case 121 divides first, which drops the
                        // fractional part of numerator / denominator but keeps the intermediate
                        // product smaller.
                        step = numerator >> 7 <= denominator ? 91 : 121;
                        break;
                    case 45:
                        step = share < 5 ? coefficientInts[6] - 19458 : scaleChars[192] - 52955;
                        break;
                    case 46:
                        state.ႭႼ = 0;
                        step = 40;
                        break;
                    case 47:
                        lowerBound = state.ႥႼ >> 5;
                        step = 86;
                        break;
                    case 48:
                        step = amount <= 10 ? 29 : headerBytes[191] - 144;
                        break;
                    case 49:
                        // Scales ႭႼ by bzl.ႨႠ percent. Cases 103 and 110 send control here only
                        // for values from 1 to 100, so a zero, negative or over-100 setting leaves
                        // ႭႼ unchanged. ႭႼ = 2000 with ႨႠ = 80 gives 1600.
                        state.ႭႼ = state.ႭႼ * state.bzl.ႨႠ / 100;
                        step = 8;
                        break;
                    case 50:
                    case 123:
                        step = state.bzi.ႥႥ != 0 ? 32 : 52;
                        break;
                    case 51:
                        step = percent >= 0 ? 102 : 122;
                        break;
                    case 52:
                        // ႨႥ takes the floored target only when bzi.ႥႥ is zero. Case 72 later uses
                        // ႨႥ as the base of numerator.
                        state.ႨႥ = state.ႭႼ;
                        step = 32;
                        break;
                    case 53:
                        UpdateRateState(ref state);
                        step = state.bzv != 0 ? esdInts[224] - 46214 : 85;
                        break;
                    case 54:
                        state.cbp += state.ႥႼ;
                        // After this step cbp and ႠႳ hold the same advanced level. Case 83 tests
                        // its sign, and case 115 handles a negative value.
                        state.ႠႳ = state.cbp;
                        step = coefficientInts[125] - 25158;
                        break;
                    case 55:
                        gab = state.cbc[1];
                        quality = gab;
                        share = 0;
                        total = state.ccw[0] + state.ccw[1] + state.ccw[2] + state.ccw[3];
                        step = 80;
                        break;
                    case 56:
                        state.ႥႰ = state.ႳႣ;
                        state.ႭႼ = state.ႥႰ;
                        step = 103;
                        break;
                    case 57:
                        step = level <= state.bzl.ႨႤ / 4 ? stateWords[361] - 16788 : 43;
                        break;
                    case 58:
                        excess = 0;
                        step = visualChars[101] - 62891;
                        break;
                    case 59:
                        // Cases 23 and 88 store CodecLimits.oz into bzi.ႥႳ just before coming
                        // here, so on those paths the test falls through to case 125. Any other
                        // value returns at once through case 11.
                        step = state.bzi.ႥႳ != CodecLimits.oz ? 11 : 125;
                        break;
                    case 60:
                        step = state.ႼႷ == 0 ? 26 : 111;
                        break;
                    case 61:
                        baseValue = state.ႤႳ;
                        // count is one more than ႳႳ, so it is at least 1 whenever ႳႳ is
                        // non-negative.
                        count = state.ႳႳ + 1;
                        step = 72;
                        break;
                    case 62:
                        amount = state.ႥႰ - lowerBound;
                        step = 7;
                        break;
                    case 63:
                        step = state.ႥႥ <= state.ႥႳ ? eosChars[247] - 57093 : separatorChars[42] - 19018;
                        break;
                    case 64:
                        state.ႭႼ = state.ႥႰ;
                        step = coefficientInts[164] - 41934;
                        break;
                    case 65:
                        state.ႣႠ = 0;
                        step = separatorChars[208] - 42518;
                        break;
                    case 66:
                        state.ႣႷ = state.ႨႨ;
                        step = 95;
                        break;
                    case 67:
                    case 117:
                        level = state.cbp;
                        step = 136;
                        break;
                    case 68:
                        // Halving baseValue and denominator together keeps their ratio close while
                        // shrinking the product baseValue * numerator used in case 91. Case 133
                        // sends control here only while baseValue is above 1000.
                        baseValue /= 2;
                        denominator /= 2;
                        step = lookupChars[127] - 56808;
                        break;
                    case 69:
                        step = percent <= 100 ? 137 : channelChars[172] - 39107;
                        break;
                    case 70:
                        step = state.ႼႣ != 2 ? 103 : 56;
                        break;
                    case 71:
                        step = (int)state.bzi.ps == 0 ? parserChars[270] - 11506 : sessionChars[71] - 53659;
                        break;
                    case 72:
                        // With ႤႳ = 150, ႳႳ = 3 and ႨႥ = 1000, count is 4, denominator is 400 + 50
                        // = 450 and numerator is 4000. Case 44 finds 31 <= 450, and case 91 sets
                        // ႭႼ = 150 * 4000 / 450 = 1333.
                        denominator = count * 100 + (baseValue - 100);
                        numerator = state.ႨႥ * count;
                        step = parserChars[136] - 42235;
                        break;
                    case 73:
                        step = state.ႳႳ <= 0 ? 103 : stateWords[362] - 19845;
                        break;
                    case 74:
                        // amount measures how far ႤႳ exceeds 100, in steps of 32: ႤႳ = 260 gives
                        // 160 >> 5 = 5. Case 108 raises a value under 1 to 1, and cases 48 and 92
                        // cap it at 10 before case 29 turns it into a share of ႭႼ.
                        amount = (state.ႤႳ - 100) >> 5;
                        step = amount >= 1 ? coefficientInts[209] - 27048 : 108;
                        break;
                    case 75:
                        state.ႣႷ = state.ႠႼ;
                        step = eosChars[103] - 61841;
                        break;
                    case 76:
                        percent = 100;
                        step = participantBytes[99];
                        break;
                    case 77:
                        amount = state.ႭႼ - lowerBound;
                        step = sessionChars[56] - 20096;
                        break;
                    case 78:
                        percent = 0;
                        step = state.bzl.ႨႳ != 0 ? visualChars[210] - 21539 : 15;
                        break;
                    case 79:
                        step = state.ႭႼ >= lowerBound ? 106 : 127;
                        break;
                    case 80:
                        // ratio is 100 times ႭႥႳ over the product bzi.ႠႠ * bzi.ႠႳ. Case 107 then
                        // leaves share holding the larger of the two, because case 4 copies ratio
                        // over share when ratio is greater.
                        ratio = 100 * state.ႭႥႳ / (state.bzi.ႠႠ * state.bzi.ႠႳ);
                        step = scaleChars[284] - 46144;
                        break;
                    case 81:
                        reduction = state.ႭႼ - lowerBound;
                        step = 13;
                        break;
                    case 82:
                        step = state.ႭႼ <= lowerBound ? stateWords[244] - 63855 : 27;
                        break;
                    case 83:
                        step = state.ႠႳ >= 0 ? participantBytes[144] + 9 : 115;
                        break;
                    case 84:
                        percent = 100;
                        step = 102;
                        break;
                    case 85:
                        step = state.bzl.ႨႷ >= 0 ? scaleChars[99] - 39505 : parserChars[230] - 58728;
                        break;
                    case 86:
                        step = state.bzi.ႥႥ == 0 ? 93 : channelChars[276] - 52307;
                        break;
                    case 87:
                        // On this path the target comes from MixFilterEntry scaled by ႤႳ percent,
                        // and case 40 follows directly. The floor and the ႥႰ, ႳႨ and ႨႠ
                        // adjustments are not applied.
                        state.ႭႼ = MixFilterEntry(1, quality, state.bzi.ႠႨ) * state.ႤႳ / 100;
                        step = 40;
                        break;
                    case 88:
                        state.bzi.ႥႳ = CodecLimits.oz;
                        step = 59;
                        break;
                    case 89:
                        step = state.ႼႣ != 2 ? coefficientInts[15] - 39823 : 101;
                        break;
                    case 90:
                        state.ႭႼ = state.ႥႰ;
                        step = 106;
                        break;
                    case 91:
                        state.ႭႼ = baseValue * numerator / denominator;
                        step = scaleChars[224] - 5484;
                        break;
                    case 92:
                        amount = 10;
                        step = 29;
                        break;
                    case 93:
                        step = state.ႼႣ != 2 ? esdInts[95] - 50919 : 132;
                        break;
                    case 95:
                        state.ႣႳ = state.ႣႭ;
                        // ႣႷ must end above ႣႳ, which is taken from ႣႭ. If the candidate is not
                        // greater, case 35 sets it to ႣႳ + 1: ႣႭ = 30 with ႣႷ = 28 gives 31.
                        step = state.ႣႷ > state.ႣႳ ? 96 : 35;
                        break;
                    case 96:
                        step = state.ႣႥ == 0 ? stateWords[279] - 12673 : 22;
                        break;
                    case 97:
                        step = state.ႥႳ <= 0 ? headerBytes[56] : 63;
                        break;
                    case 98:
                        step = total == 0 ? 107 : lookupChars[173] - 30104;
                        break;
                    case 99:
                        lowerBound = state.ႥႰ / 4;
                        step = 86;
                        break;
                    case 100:
                        step = state.ႤႳ <= 150 ? 103 : 73;
                        break;
                    case 101:
                        state.bzi.ႥႳ = CodecLimits.oz;
                        step = esdInts[168] - 3498;
                        break;
                    case 102:
                        // Lowers ႭႼ by half of percent: percent 50 gives ႭႼ * 75 / 100, and the
                        // cap of 100 at most halves it.
                        state.ႭႼ = state.ႭႼ * (100 - percent / 2) / 100;
                        step = 60;
                        break;
                    case 103:
                        step = state.bzl.ႨႠ <= 0 ? 8 : 110;
                        break;
                    case 104:
                        step = state.ႼႣ != 2 ? stateWords[24] - 57773 : channelChars[44] - 29645;
                        break;
                    case 105:
                        fxw = state.ႥႳ;
                        amount = fxw;
                        step = amount <= state.ႥႰ - lowerBound ? 7 : 62;
                        break;
                    case 106:
                        step = state.ႳႨ <= 0 ? visualChars[319] - 2948 : 82;
                        break;
                    case 107:
                        step = ratio <= share ? 38 : 4;
                        break;
                    case 108:
                        amount = 1;
                        step = 29;
                        break;
                    case 109:
                        step = state.bzl.ႠႥ != 0 ? stateWords[243] - 53945 : 0;
                        break;
                    case 110:
                        step = state.bzl.ႨႠ > 100 ? 8 : 49;
                        break;
                    case 111:
                        step = state.bzl.ႨႳ != 0 ? 117 : 17;
                        break;
                    case 112:
                        // pt is widened through ulong to long, so the int value ႳႥ >> 1 is also
                        // compared as a long.
                        step = (long)(ulong)state.bzi.pt != state.ႳႥ >> 1 ? 6 : 116;
                        break;
                    case 113:
                        // divisor is one plus a hundredth of ႨႤ. It is at least 1 whenever ႨႤ is
                        // non-negative, and case 5 divides by it.
                        divisor = 1 + state.bzl.ႨႤ / 100;
                        step = state.ႠႳ < state.bzl.ႨႤ ? 78 : 1;
                        break;
                    case 114:
                        fzi = state.ႠႳ;
                        level = fzi;
                        step = coefficientInts[30] - 17315;
                        break;
                    case 115:
                        state.ႣႨ = CodecLimits.oz;
                        step = 28;
                        break;
                    case 116:
                        // Adds amount back (ႳႥ - 1) times. Case 112 takes this path only when
                        // bzi.pt equals ႳႥ >> 1; otherwise case 6 subtracts amount once.
                        state.ႭႼ += (state.ႳႥ - 1) * amount;
                        step = 103;
                        break;
                    case 119:
                        state.ႣႷ = state.ႨႨ;
                        step = 95;
                        break;
                    case 120:
                        step = excess >= 0 ? 41 : 58;
                        break;
                    case 121:
                        state.ႭႼ = baseValue * (numerator / denominator);
                        step = 40;
                        break;
                    case 122:
                        percent = 0;
                        step = 102;
                        break;
                    case 124:
                        step = state.bzl.ႨႳ != 0 ? coefficientInts[284] - 27485 : 71;
                        break;
                    case 125:
                        state.ႥႷ = 0;
                        step = state.ႰႠ == 0 ? 33 : channelChars[180] - 64077;
                        break;
                    case 126:
                        gab = state.bzl.ႨႷ;
                        quality = gab;
                        share = 0;
                        total = state.ccw[0] + state.ccw[1] + state.ccw[2] + state.ccw[3];
                        step = 80;
                        break;
                    case 127:
                        state.ႭႼ = lowerBound;
                        step = 106;
                        break;
                    case 128:
                        step = state.cbp >= 0 ? 102 : 135;
                        break;
                    case 129:
                        step = excess <= 100 ? 120 : participantBytes[21] / 2;
                        break;
                    case 130:
                        step = percent <= 100 ? 51 : 76;
                        break;
                    case 131:
                        percent = 0;
                        step = coefficientInts[158] - 43347;
                        break;
                    case 132:
                        state.ႭႼ = state.ႥႰ;
                        step = visualChars[240] - 39320;
                        break;
                    case 133:
                        step = baseValue > 1000 ? 68 : 44;
                        break;
                    case 134:
                        step = lowerBound >= state.ႥႰ / 4 ? 86 : visualChars[283] - 49040;
                        break;
                    case 135:
                        // A negative cbp is measured the same way case 25 measures excess: cbp =
                        // -2000 with ႰႣ = 1000 gives 200000 / 8000 = 25.
                        percent = (int)(100 * -state.cbp / (state.ႰႣ * 8L));
                        step = sessionChars[130] - 30863;
                        break;
                    case 136:
                        step = level >= state.bzl.ႨႤ ? 66 : 57;
                        break;
                    case 137:
                        step = percent >= 0 ? 102 : 131;
                        break;
                    default:
                        lowerBound = 0;
                        // ႼႣ equal to 2 leads to case 19, which starts the floor from ႨႷ and
                        // compares it with ႥႼ >> 5. For any other mode, case 134 keeps the zero
                        // floor only when ႥႰ / 4 is not positive. Cases 99 and 47 hold the
                        // alternatives ႥႰ / 4 and ႥႼ >> 5, both going on to case 86.
                        step = state.ႼႣ != 2 ? 134 : 19;
                        break;
                }
            }
        }
    }
}
