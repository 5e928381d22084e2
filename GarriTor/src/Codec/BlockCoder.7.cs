/*
 * ApplyConfig fills an encoder state and its BlockInfo from a settings object, or from built-in
 * defaults when settings is null, and then clamps and derives the values that depend on them. A
 * null state returns at once. The mode in cax.Ⴗ picks ceg and ႨႣ, and rates are scaled by 1000.
 * Block dimensions may be reduced by ComputeRatio, and a change in their 16-aligned size calls ႰႳ
 * and ႰႰ. The method ends by filling the reciprocal table cfw.
 */
namespace Codec
{
	internal static partial class BlockCoder
	{
		public static void ApplyConfig(EncoderState state, SourceParams settings)
		{
			if (state == null)
			{
				return;
			}
			BlockInfo info = state.cau as BlockInfo;
			state.ႨႭ = 1;
			state.ႨႠ = 1;
			state.ႨႥ = 1;
			state.ႨႰ = 7;
			state.ႨႨ = 1;
			state.ႨႼ = 1;
			if (settings != null)
			{
				info.ႣႼ = settings.Ⴓ;
			}
			ArrayHelpers.ႥႰ(info);
			if (settings != null)
			{
				state.cax.Ⴜ(settings);
			}
			else
			{
				state.ceg = 0;
				state.ႼႳ = 0;
				state.cax.ႤႼ = BitFlags.ႨႣ;
				state.cax.ႤႥ = BitFlags.ႷႠ;
				state.cax.ႤႭ = 0;
				state.cax.ႤႰ = 4000;
				state.cax.ႤႨ = 5000;
				state.cax.ႤႣ = 6000;
				state.cax.ႤႠ = 90;
				state.cax.ႭႠ = 0;
				state.cax.ႭႰ = 20;
				state.cax.ႭႳ = 0;
				state.cax.ႭႤ = 40;
				state.cax.ႭႭ = 60;
				state.cax.ႤႷ = state.ႨႷ;
				state.ႼႤ = 0;
				if (info.ႷႳ != 0)
				{
					state.ႼႤ = 1;
				}
				state.ႨႣ = 1;
				state.ႼႭ = 0;
				state.ႼႠ = 0;
				state.cax.ႭႨ = 50;
				state.cax.ႭႷ = 400;
				state.cax.ႭႣ = 0;
				state.cax.ru = 0;
				state.cax.Ⴐ = 0;
			}
			// Modes 0 to 5 set ceg and ႨႣ, and modes 0, 1 and 4 also clamp Ⴃ, to ±16 or ±5. For
			// example, Ⴃ = 9 in mode 1 becomes 5. Any other mode keeps the values set above.
			switch (state.cax.Ⴗ)
			{
			case 0:
				state.ceg = 0;
				state.ႨႣ = 2;
				if (state.cax.Ⴃ < -16)
				{
					state.cax.Ⴃ = -16;
				}
				if (state.cax.Ⴃ > 16)
				{
					state.cax.Ⴃ = 16;
				}
				break;
			case 1:
				state.ceg = 0;
				state.ႨႣ = 1;
				if (state.cax.Ⴃ < -5)
				{
					state.cax.Ⴃ = -5;
				}
				if (state.cax.Ⴃ > 5)
				{
					state.cax.Ⴃ = 5;
				}
				break;
			case 2:
				state.ceg = 0;
				state.ႨႣ = 0;
				break;
			case 3:
				state.ceg = 1;
				state.ႨႣ = 1;
				break;
			case 4:
				state.ceg = 2;
				state.ႨႣ = 1;
				if (state.cax.Ⴃ < -5)
				{
					state.cax.Ⴃ = -5;
				}
				if (state.cax.Ⴃ > 5)
				{
					state.cax.Ⴃ = 5;
				}
				break;
			case 5:
				state.ceg = 2;
				state.ႨႣ = 0;
				break;
			}
			if (state.ceg == 0)
			{
				state.ႼႳ = 1;
			}
			if (settings != null)
			{
				// Unlike the checks below, these two settings values index CodeMap with no sign
				// check.
				state.cax.ႤႥ = CodeMap[settings.ႤႥ];
				state.cax.ႤႼ = CodeMap[settings.ႤႼ];
			}
			if (settings != null && settings.ႤႷ >= 0)
			{
				// A negative settings value selects CodeMap[0] instead of being used as an index.
				if (settings.ႤႥ < 0)
				{
					state.cax.ႤႷ = CodeMap[0];
				}
				else
				{
					state.cax.ႤႷ = CodeMap[settings.ႤႥ];
				}
				if (settings.ႠႳ < 0)
				{
					state.cax.ႠႳ = CodeMap[0];
				}
				else
				{
					state.cax.ႠႳ = CodeMap[settings.ႠႳ];
				}
				if (settings.ႠႤ < 0)
				{
					state.cax.ႠႤ = CodeMap[0];
				}
				else
				{
					state.cax.ႠႤ = CodeMap[settings.ႠႤ];
				}
				if (settings.ႠႭ < 0)
				{
					state.cax.ႠႭ = CodeMap[0];
				}
				else
				{
					state.cax.ႠႭ = CodeMap[settings.ႠႭ];
				}
			}
			state.ႷႠ = state.cax.ႭႼ != 0 ? state.cax.ႭႼ : BitFlags.oo;
			state.ႤႳႠ = 7;
			info.ႣႭ = 0;
			info.ႣႷ = 1;
			info.ႣႳ = 1;
			// Only values 0 to 3 are cast to Priority. Anything else leaves qy as it was.
			if (state.cax.ႠႰ >= 0 && state.cax.ႠႰ <= 3)
			{
				info.qy = (Priority)state.cax.ႠႰ;
			}
			ClearStateArrays(state);
			for (int f = 0; f < BitFlags.ႷႼ; f++)
			{
				state.cew[f] = state.cax.ႠႨ;
			}
			if (state.cax.ႤႷ > BitFlags.ႷႠ)
			{
				state.cax.ႤႷ = BitFlags.ႷႠ;
			}
			// Mode ႤႭ == 1 replaces the three rates with fixed values before they are scaled.
			if (state.cax.ႤႭ == 1)
			{
				state.cax.ႤႰ = 60000;
				state.cax.ႤႨ = 60000;
				state.cax.ႤႣ = 240000;
			}
			// Ⴀ is multiplied by 1000 in place before ႨႣ uses it. A zero ႤႨ or ႤႣ falls back to
			// one eighth of the scaled value, so Ⴀ = 64 gives 64000 / 8 = 8000.
			state.cax.Ⴀ *= 1000;
			state.cax.ႤႰ = ႨႣ(state.cax.ႤႰ, state.cax.Ⴀ, 1000);
			if (state.cax.ႤႨ == 0)
			{
				state.cax.ႤႨ = state.cax.Ⴀ / 8;
			}
			else
			{
				state.cax.ႤႨ = ႨႣ(state.cax.ႤႨ, state.cax.Ⴀ, 1000);
			}
			if (state.cax.ႤႣ == 0)
			{
				state.cax.ႤႣ = state.cax.Ⴀ / 8;
			}
			else
			{
				state.cax.ႤႣ = ႨႣ(state.cax.ႤႣ, state.cax.Ⴀ, 1000);
			}
			state.ႠႣ = state.cax.ႤႰ;
			state.ႠႷ = state.cax.ႤႰ;
			ႤႷ(ref state, state.cax.Ⴈ);
			state.ႠႼ = state.cax.ႤႥ;
			state.ႥႳ = state.cax.ႤႥ;
			state.ႭႰ = state.cax.ႤႥ;
			state.ႥႤ = state.cax.ႤႼ;
			state.cde = state.cax.ႤႼ;
			state.ႠႤ = state.cax.ႤႨ > 0 ? BitFlags.ph : BitFlags.oq;
			state.ႠႭ = state.ႷႼ;
			state.ႠႠ = state.ႷႼ;
			state.ႠႥ = state.ႷႼ;
			state.ႠႰ = state.ႷႼ;
			state.ႥႭ = 0L;
			state.ႠႨ = 0;
			// cdf is 1 only when both ႭႠ and ႠႤ are nonzero.
			state.cdf = (state.cax.ႭႠ != 0 && state.ႠႤ != 0) ? 1 : 0;
			info.qi = (Direction)state.ႼႤ;
			if (info.ႷႰ != 0)
			{
				info.qg = Visibility.Visible;
			}
			else
			{
				info.qg = Visibility.Hidden;
			}
			state.ႰႷ = state.cax.Ⴀ;
			info.Ⴄ = state.cax.Ⴄ;
			info.Ⴗ = state.cax.Ⴍ;
			state.ႭႣ = 4 * (info.Ⴄ + info.Ⴗ) / 15 * 1000;
			info.Ⴍ = state.ႼႭ;
			info.pq = state.ႼႠ;
			if (state.cax.ru > 7)
			{
				state.cax.ru = 7;
			}
			info.ႣႤ = state.cax.ru;
			// Each nonzero mode gives the ceiling of dimension × ratio / scale. For example, mode
			// 1 with width 100 gives (4 + 400) / 5 = 80.
			if (info.Ⴍ != 0 || info.pq != 0)
			{
				int horizontalRatio = 0;
				int horizontalScale = 0;
				int verticalRatio = 0;
				int verticalScale = 0;
				ComputeRatio(info.Ⴍ, ref horizontalRatio, ref horizontalScale);
				ComputeRatio(info.pq, ref verticalRatio, ref verticalScale);
				info.Ⴄ = (horizontalScale - 1 + state.cax.Ⴄ * horizontalRatio) / horizontalScale;
				info.Ⴗ = (verticalScale - 1 + state.cax.Ⴍ * verticalRatio) / verticalScale;
			}
			// The mask clears the low four bits, so each size is rounded up to a multiple of 16,
			// for example 81 + 15 = 96. A mismatch with the current ps entry, or a zero ta there,
			// runs ႰႳ and then ႰႰ.
			if ((info.Ⴄ + 15 & 4294967280L) != info.ps[info.pv].ta
				|| (info.Ⴗ + 15 & 4294967280L) != info.ps[info.pv].tc
				|| info.ps[info.pv].ta == 0)
			{
				ႰႳ(ref state);
				ႰႰ(ref state);
			}
			if (state.ႭႣ > state.ႰႷ >> 2)
			{
				state.ႭႣ = state.ႰႷ >> 2;
			}
			if (state.cax.ႤႷ >= 0)
			{
				state.cct[0] = state.cax.ႤႷ;
				state.cct[1] = state.cax.ႤႷ;
			}
			state.ႨႤ = state.cax.Ⴃ;
			if (state.cax.ႤႤ == 0)
			{
				state.cax.ႤႳ = 0;
			}
			if (state.cax.ႤႤ > BitstreamLimits.Ⴄ)
			{
				state.cax.ႤႤ = BitstreamLimits.Ⴄ;
			}
			state.cbi = -1;
			state.cbj = 0;
			state.cbk = 0;
			state.ႤႷႳ = 0;
			state.cfw[0] = 0;
			// Entry r holds 524288 / r, so cfw[3] = 174762. Entry 0 stays 0 because dividing by
			// zero would throw.
			for (int r = 1; r < 512; r++)
			{
				state.cfw[r] = 524288 / r;
			}
		}

		/// <summary>
		/// Modes 1, 2 and 3 give 4/5, 3/5 and 1/2. Any other mode gives 1/1, which leaves the
		/// dimensions unchanged.
		/// </summary>
		public static void ComputeRatio(int mode, ref int ratio, ref int scale)
		{
			switch (mode)
			{
			case 1:
				ratio = 4;
				scale = 5;
				break;
			case 2:
				ratio = 3;
				scale = 5;
				break;
			case 3:
				ratio = 1;
				scale = 2;
				break;
			default:
				ratio = 1;
				scale = 1;
				break;
			}
		}
	}
}
