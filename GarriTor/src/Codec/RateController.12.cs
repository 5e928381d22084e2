/*
 * Keeps counters on the encoder's block context. InitializeContexts resets them and copies four
 * values from che[0] into a matrix row. UpdateRateStates either restarts or advances the counters
 * on each call. ComputeChromaWeights turns the four cgu counts into three weights from 1 to 255.
 * EvaluateFrameQuality chooses between RateLimits.og and RateLimits.ႤႰ. ComputeChromaWeights reads
 * pm, which UpdateRateStates sets, so its result depends on earlier calls.
 */
namespace Codec
{
	internal static partial class RateController
	{
		internal static void InitializeContexts(ref Encoder encoder, int value)
		{
			BlockContext context = encoder.cdf;
			MatrixHolder matrices = encoder.cde.Ⴓ;
			context.ႳႼ = value;
			context.ႨႳ = 0;
			context.ႨႨ = 0;
			context.ႨႣ = 0;
			context.ႨႥ = 0;
			context.ႨႭ = 0;
			// Each value is narrowed to sbyte, so anything outside -128..127 wraps.
			matrices.ma[0][0] = (sbyte)encoder.che[0][0];
			matrices.ma[0][1] = (sbyte)encoder.che[0][1];
			matrices.ma[0][2] = (sbyte)encoder.che[0][2];
			matrices.ma[0][3] = (sbyte)encoder.che[0][3];
		}

		internal static void Flush(ref Encoder encoder)
		{
		}

		internal static void UpdateRateStates(ref Encoder encoder)
		{
			BlockContext context = encoder.cdf;
			// A nonzero ႣႨ takes the restart path, which reseeds cgt to 1, clears pm and ႣႨ, and
			// returns.
			if (context.ႣႨ != 0)
			{
				EventHub.si.Invoke(context.Ⴄ, context.pd[context.pf]);
				if (encoder.ႳႨ == 0)
				{
					encoder.ႤႤ = encoder.ႳႷ;
				}
				if (encoder.ႼႰ != 2 && encoder.ႤႤ > 0)
				{
					encoder.ႤႣ = encoder.ႤႤ;
					if ((int)context.pk != 0 && encoder.cds == 0)
					{
						encoder.ႤႨ += encoder.ႤႥ - encoder.ႨႣ;
					}
					// ႤႤ is positive here, so this integer division cannot divide by zero; for
					// example, ႤႨ 90 and ႤႤ 4 give 22.
					encoder.ႤႼ = encoder.ႤႨ / encoder.ႤႤ;
				}
				BitPacker.ႰႷ(encoder.cig, 0, (byte)1, context.ႳႳ * context.ႳႨ);
				encoder.ႠႣႤ = context.ႳႳ * context.ႳႨ;
				context.ႣႨ = 0;
				encoder.cdf.pm = 0u;
				encoder.cgt[0] = 1;
				encoder.cgt[1] = 1;
				encoder.cgt[2] = 1;
				encoder.cgt[3] = 1;
				if (encoder.cdi.ႠႳ >= 0 && encoder.cdi.ႤႥ != 0 && encoder.cdf.ႣႣ == 0)
				{
					encoder.cdr = RateLimits.ႤႰ;
					encoder.ႤႤ = encoder.ႣႭ;
				}
				if (encoder.cdr == 0)
				{
					encoder.cds = RateLimits.og;
				}
				if (encoder.ႤႤ > 0)
				{
					encoder.ႤႤ--;
				}
				return;
			}
			// While ႣႣ is set, the non-restart path changes nothing.
			if (encoder.cdf.ႣႣ != 0)
			{
				return;
			}
			if (encoder.ႤႤ > 0)
			{
				encoder.ႤႤ--;
			}
			if (encoder.cdf.pn != 0u)
			{
				encoder.cdf.pn--;
			}
			encoder.cdf.pm++;
			// pm is 0 after a restart and 1 after the first step, so cgu is added into cgt only
			// from the second step onward.
			if (encoder.cdf.pm > 1u)
			{
				encoder.cgt[0] += encoder.cgu[0];
				encoder.cgt[1] += encoder.cgu[1];
				encoder.cgt[2] += encoder.cgu[2];
				encoder.cgt[3] += encoder.cgu[3];
			}
		}

		internal static void ComputeChromaWeights(ref Encoder encoder)
		{
			BlockContext context = encoder.cdf;
			int[] usage = encoder.cgu;
			int intra = usage[0];
			int inter = usage[1] + usage[2] + usage[3];
			if ((int)context.pk == 0)
			{
				encoder.ႼႷ = 255;
				encoder.ႼႳ = 128;
				encoder.ႼႼ = 128;
			}
			else if (intra + inter == 0)
			{
				encoder.ႼႷ = 63;
				encoder.ႼႳ = 128;
				encoder.ႼႼ = 128;
			}
			else
			{
				// Each ratio is scaled to 255 and clamped to at least 1; for example, counts
				// 30,10,5,5 give 153, then 127 and 127.
				encoder.ႼႷ = intra * 255 / (intra + inter);
				if (encoder.ႼႷ < 1)
				{
					encoder.ႼႷ = 1;
				}
				encoder.ႼႳ = inter != 0 ? usage[1] * 255 / inter : 128;
				if (encoder.ႼႳ < 1)
				{
					encoder.ႼႳ = 1;
				}
				encoder.ႼႼ = usage[2] + usage[3] != 0 ? usage[2] * 255 / (usage[2] + usage[3]) : 128;
				if (encoder.ႼႼ < 1)
				{
					encoder.ႼႼ = 1;
				}
			}
			// The overrides below replace the computed ႼႳ and ႼႼ.
			if (encoder.cdf.ႣႣ != 0)
			{
				encoder.ႼႷ += 40;
				if (encoder.ႼႷ > 255)
				{
					encoder.ႼႷ = 255;
				}
				encoder.ႼႳ = 200;
				encoder.ႼႼ = 1;
				return;
			}
			// These pm checks follow UpdateRateStates: pm is 0 right after a restart and 1 after
			// one step.
			if (encoder.cdf.pm == 0u)
			{
				encoder.ႼႳ = 214;
				encoder.ႼႼ = 1;
				return;
			}
			if (encoder.cdf.pm == 1u)
			{
				encoder.ႼႳ = 192;
				encoder.ႼႼ = 220;
				return;
			}
			if (encoder.cds != 0)
			{
				encoder.ႼႼ -= 20;
				if (encoder.ႼႼ < 10)
				{
					encoder.ႼႼ = 10;
				}
			}
		}

		internal static int EvaluateFrameQuality(ref Encoder encoder)
		{
			BlockContext context = encoder.cdf;
			int result = RateLimits.og;
			encoder.ႷႠ = 0;
			if (encoder.ႳႠ > 11)
			{
				return RateLimits.og;
			}
			Warmup();
			if (encoder.ႳႤ == 2 && encoder.ႳႠ >= 5 && encoder.cgw.Ⴗ == 0)
			{
				// Each change is taken against the previous call's value, divided by one more than
				// that value so a zero never divides.
				double intraChange = 1d * GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ((int)(encoder.cew - encoder.cex), 815, 814) / (1L + encoder.cex);
				double predictionChange = 1d * GarriTor.MP4Toolkit.AMRWPDecoderSpecificInfoBox.Ⴄ((int)(encoder.ceu - encoder.cev), 238, 239) / (1L + encoder.cev);
				double minimumError = context.ႳႠ * 256;
				// These values are saved before either return, so the next call measures against
				// them.
				encoder.cex = encoder.cew;
				encoder.cev = encoder.ceu;
				// This passes when cew is under about 1.5 times ceu; for example, cew 140 and ceu
				// 99 give 1400/100 = 14.
				if (10L * encoder.cew / (1L + encoder.ceu) < 15L && encoder.ceu > minimumError && (intraChange > 0.25 || predictionChange > 0.25))
				{
					return RateLimits.ႤႰ;
				}
				return RateLimits.og;
			}
			// For example, ႠႥႠ 97 with ႠႥႤ 92 meets the second test, because 97 >= 97.
			if ((encoder.ႠႥႠ == 100 && encoder.ႠႥႠ > encoder.ႠႥႤ + 2) || (encoder.ႠႥႠ > 95 && encoder.ႠႥႠ >= encoder.ႠႥႤ + 5))
			{
				result = RateLimits.ႤႰ;
			}
			else if ((encoder.ႠႥႠ > 60 && encoder.ႠႥႠ > encoder.ႠႥႤ * 2) || (encoder.ႠႥႠ > 75 && encoder.ႠႥႠ > encoder.ႠႥႤ * 3 / 2) || (encoder.ႠႥႠ > 90 && encoder.ႠႥႠ > encoder.ႠႥႤ + 10))
			{
				// The weaker tests take effect only when ႣႨ is zero.
				if (context.ႣႨ == 0)
				{
					result = RateLimits.ႤႰ;
				}
			}
			return result;
		}

		internal static void SkipBlock(ref Encoder encoder, ref uint position, byte[] buffer, ref uint length)
		{
		}

		public static void Warmup()
		{
		}
	}
}
