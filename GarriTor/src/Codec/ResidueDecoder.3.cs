/*
 * Reworks each block's quantized coefficients with a two-state dynamic program that weighs a rate
 * term against squared error, then writes the chosen levels back. DecodeAudioFrame runs helper
 * steps in a fixed order and, when ႨႷ and mu allow, calls DecodeResidueChannels.
 * DecodeResidueChannels picks the block type from the band type and calls DecodeResidue for blocks
 * 0 to 23, plus block 24 when second-order handling applies. Each DecodeResidue call reads and
 * then overwrites the above and left entries chosen by pc and pb, so the call order decides which
 * values later blocks see.
 */
namespace Codec
{
	internal static partial class ResidueDecoder
	{
		public static void ClearChannels(FrameContext context)
		{
			int i;

			// Steps by two, so blocks 0, 2, …, 14 are passed to nk: eight calls, each with count
			// 32.
			for(i = 0; i < 16; i += 2)
			{
				context.nk(context.Ⴐ[i].Ⴗ, 0, context.Ⴐ[i].nn, 0, 32);
			}

			// Outside the Direct band type, block 24 gets its own copy step and an nl call with
			// count 8.
			if(context.mj.lf[context.mj.lg].Ⴓ.Ⴗ != BandType.Direct)
			{
				CopyResidualBlock(context);
				context.nl(context.Ⴐ[24].Ⴗ, 0, context.Ⴐ[24].nn, 0, 8);
			}
		}

		/// <summary>
		/// Works backward from position ႥႠ down to first, keeping two candidate paths per position.
		/// State 0 keeps the level, and state 1 may move it one step toward zero. In each node,
		/// SequenceNumber accumulates rate, ChannelId accumulates squared error, Ⴃ links to the
		/// next position, Ⴈ holds the token and cep holds the level. A forward walk then writes the
		/// cheaper path back.
		/// </summary>
		public static void DecodeResidue(FrameContext context, int block, int type, sbyte[] above, int aboveOffset, sbyte[] left, int leftOffset, MediaContext media)
		{
			// Rows are positions 0 to 16, so ႥႠ must not exceed 16; row eob serves as the end
			// node.
			StreamState[,] tokens = new StreamState[17, 2];
			uint[] bestMask = new uint[2];
			BlockInfo source;
			ChannelBuffer target;

			short[] dequant;
			short[] coeff;
			short[] qcoeff;
			short[] dqcoeff;

			int first, eob, rdMult, rdDiv, next, i, rc, x, band, previous;
			int rateZero, rateOne, errorZero, errorOne, costZero, costOne;
			int tokenZero, tokenOne, best, baseBits, dx, d2, shortcut, finalEob;
			int sign;

			sign = 0;

			source = (BlockInfo)context.Ⴐ[block];
			target = (ChannelBuffer)context.mj.ld[block];

			dequant = target.kr;
			coeff = source.nn;
			qcoeff = target.Ⴍ;
			dqcoeff = target.Ⴓ;

			// Type 0 starts at position 1, leaving position 0 untouched.
			first = type == 0 ? 1 : 0;
			eob = target.ႥႠ;

			// Rate weight: each cost below scales rate by it, rounds with +128 and >>8, and adds
			// rdDiv (mu) times error.
			rdMult = (context.ႣႨ << 2) * BlockSizes[type];
			rdDiv = context.mu;

			bestMask[1] = bestMask[0] = 0;

			// The end node costs nothing, links to 16 and carries token ႭႷ; both states start from
			// it.
			tokens[eob, 0].SequenceNumber = 0;
			tokens[eob, 0].ChannelId = 0;
			tokens[eob, 0].Ⴃ = 16;
			tokens[eob, 0].Ⴈ = (sbyte)CodecLimits.ႭႷ;
			tokens[eob, 0].cep = 0;
			tokens[eob, 1] = tokens[eob, 0];

			next = eob;

			// Post-decrement visits i = eob-1 down to first and leaves i at first - 1.
			for(i = eob; i-- > first; )
			{
				rc = PartitionIndex[i];
				x = qcoeff[rc];

				if(x != 0)
				{
					shortcut = 0;

					errorZero = tokens[next, 0].ChannelId;
					errorOne = tokens[next, 1].ChannelId;

					rateZero = tokens[next, 0].SequenceNumber;
					rateOne = tokens[next, 1].SequenceNumber;

					tokenZero = Codebooks[x].Low;

					if(next < 16)
					{
						band = BandIndexTable[i + 1];
						previous = NextIndexTable[tokenZero];

						rateZero += (int)context.ni[type][band][previous][tokens[next, 0].Ⴈ];
						rateOne += (int)context.ni[type][band][previous][tokens[next, 1].Ⴈ];
					}

					// Example: rate 10 and rdMult 40 give (128+400)>>8 = 2, to which rdDiv times
					// the error is added.
					costZero = ((128 + rateZero * rdMult) >> 8) + rdDiv * errorZero;
					costOne = ((128 + rateOne * rdMult) >> 8) + rdDiv * errorOne;

					// On a tie, the low 8 bits lost to rounding decide; in the example, 528 & 255
					// = 16.
					if(costZero == costOne)
					{
						costZero = (128 + rateZero * rdMult) & 255;
						costOne = (128 + rateOne * rdMult) & 255;
					}

					// best picks which successor state the state-0 path follows, and bit i of
					// bestMask[0] records it for the forward walk.
					best = costOne < costZero ? 1 : 0;
					baseBits = CodebookOffsets[x];

					dx = dqcoeff[rc] - coeff[rc];
					d2 = dx * dx;

					tokens[i, 0].SequenceNumber = baseBits + (best != 0 ? rateOne : rateZero);
					tokens[i, 0].ChannelId = d2 + (best != 0 ? errorOne : errorZero);
					tokens[i, 0].Ⴃ = (sbyte)next;
					tokens[i, 0].Ⴈ = (sbyte)tokenZero;
					tokens[i, 0].cep = (short)x;

					bestMask[0] |= (uint)(best << i);

					rateZero = tokens[next, 0].SequenceNumber;
					rateOne = tokens[next, 1].SequenceNumber;

					// Decides whether the level may be lowered; when the check fails, state 1
					// keeps x unchanged.
					if(BitMath.Ⴍ(x, 294, '\u0133') * dequant[rc] > ChannelMap.Ⴐ(coeff[rc], '\u00B4', '\u009A') &&
						BitMath.Ⴍ(x, 493, '\u01F8') * dequant[rc] < ChannelMap.Ⴐ(coeff[rc], '\u01DE', '\u01F0') + dequant[rc])
					{
						shortcut = 1;
					}
					else
					{
						shortcut = 0;
					}

					if(shortcut != 0)
					{
						// sign is 0 or -1, so x moves one step toward zero: 3 becomes 2 and -3
						// becomes -2.
						sign = x < 0 ? -1 : 0;
						x -= 2 * sign + 1;
					}

					// A level lowered to zero takes ႭႷ only if the path after it already carries
					// ႭႷ; otherwise it takes ႠႠ.
					if(x == 0)
					{
						tokenZero = tokens[next, 0].Ⴈ == CodecLimits.ႭႷ ? CodecLimits.ႭႷ : CodecLimits.ႠႠ;
						tokenOne = tokens[next, 1].Ⴈ == CodecLimits.ႭႷ ? CodecLimits.ႭႷ : CodecLimits.ႠႠ;
					}
					else
					{
						tokenZero = tokenOne = Codebooks[x].Low;
					}

					if(next < 16)
					{
						band = BandIndexTable[i + 1];

						if(tokenZero != CodecLimits.ႭႷ)
						{
							previous = NextIndexTable[tokenZero];
							rateZero += (int)context.ni[type][band][previous][tokens[next, 0].Ⴈ];
						}

						if(tokenOne != CodecLimits.ႭႷ)
						{
							previous = NextIndexTable[tokenOne];
							rateOne += (int)context.ni[type][band][previous][tokens[next, 1].Ⴈ];
						}
					}

					costZero = ((128 + rateZero * rdMult) >> 8) + rdDiv * errorZero;
					costOne = ((128 + rateOne * rdMult) >> 8) + rdDiv * errorOne;

					if(costZero == costOne)
					{
						costZero = (128 + rateZero * rdMult) & 255;
						costOne = (128 + rateOne * rdMult) & 255;
					}

					best = costOne < costZero ? 1 : 0;
					baseBits = CodebookOffsets[x];

					if(shortcut != 0)
					{
						// (dequant + sign) ^ sign is dequant for sign 0 and -dequant for sign -1,
						// so the error reflects the lowered dequantized value; with dequant 8, dx
						// drops by 8 for a positive level.
						dx -= (dequant[rc] + sign) ^ sign;
						d2 = dx * dx;
					}

					tokens[i, 1].SequenceNumber = baseBits + (best != 0 ? rateOne : rateZero);
					tokens[i, 1].ChannelId = d2 + (best != 0 ? errorOne : errorZero);
					tokens[i, 1].Ⴃ = (sbyte)next;
					tokens[i, 1].Ⴈ = (sbyte)(best != 0 ? tokenOne : tokenZero);
					tokens[i, 1].cep = (short)x;

					bestMask[1] |= (uint)(best << i);

					// Only nonzero positions become link targets; zero positions are folded into
					// the rate of the following node.
					next = i;
				}
				else
				{
					// A zero coefficient adds its token cost, with context 0, onto the following
					// node and marks that node's token ႠႠ, unless the token is ႭႷ.
					band = BandIndexTable[i + 1];
					tokenZero = tokens[next, 0].Ⴈ;
					tokenOne = tokens[next, 1].Ⴈ;

					if(tokenZero != CodecLimits.ႭႷ)
					{
						tokens[next, 0].SequenceNumber += (int)context.ni[type][band][0][tokenZero];
						tokens[next, 0].Ⴈ = (sbyte)CodecLimits.ႠႠ;
					}

					if(tokenOne != CodecLimits.ႭႷ)
					{
						tokens[next, 1].SequenceNumber += (int)context.ni[type][band][0][tokenOne];
						tokens[next, 1].Ⴈ = (sbyte)CodecLimits.ႠႠ;
					}
				}
			}

			band = BandIndexTable[i + 1];
			// The first position's context is the sum of the above and left flags.
			previous = above[aboveOffset] + left[leftOffset];

			rateZero = tokens[next, 0].SequenceNumber;
			rateOne = tokens[next, 1].SequenceNumber;

			errorZero = tokens[next, 0].ChannelId;
			errorOne = tokens[next, 1].ChannelId;

			tokenZero = tokens[next, 0].Ⴈ;
			tokenOne = tokens[next, 1].Ⴈ;

			rateZero += (int)context.ni[type][band][previous][tokenZero];
			rateOne += (int)context.ni[type][band][previous][tokenOne];

			costZero = ((128 + rateZero * rdMult) >> 8) + rdDiv * errorZero;
			costOne = ((128 + rateOne * rdMult) >> 8) + rdDiv * errorOne;

			if(costZero == costOne)
			{
				costZero = (128 + rateZero * rdMult) & 255;
				costOne = (128 + rateOne * rdMult) & 255;
			}

			best = costOne < costZero ? 1 : 0;
			// Stays first - 1 if no level survives, which makes ႥႠ equal to first after the
			// increment.
			finalEob = first - 1;

			// Follows Ⴃ links from the head, switching state at each step by bit i of the current
			// state's mask. Positions skipped by the links already hold zero and are not written.
			for(i = next; i < eob; i = next)
			{
				x = tokens[i, best].cep;

				if(x != 0)
				{
					finalEob = i;
				}

				rc = PartitionIndex[i];
				qcoeff[rc] = (short)x;
				dqcoeff[rc] = (short)(x * dequant[rc]);

				next = tokens[i, best].Ⴃ;
				best = (int)(bestMask[best] >> i) & 1;
			}

			finalEob++;
			target.ႥႠ = finalEob;

			// The flag is 0 when ႥႠ equals first, meaning no nonzero level remains, and 1
			// otherwise.
			above[aboveOffset] = left[leftOffset] = (sbyte)(target.ႥႠ == (type != 0 ? 0 : 1) ? 0 : 1);
		}

		public static void DecodeResidueChannels(FrameContext context, MediaContext media)
		{
			ChannelMap aboveMap;
			ChannelMap leftMap;
			sbyte[] above;
			sbyte[] left;
			int type, hasSecondOrder;

			int index;

			aboveMap = new ChannelMap();
			leftMap = new ChannelMap();

			aboveMap.Ⴜ(context.mj.ll[context.mj.ln]);
			leftMap.Ⴜ(context.mj.lm[context.mj.Ⴜ]);

			above = aboveMap.Ⴗ as sbyte[];
			left = leftMap.Ⴗ as sbyte[];

			hasSecondOrder = 0;

			// Second-order handling applies except for the Chroma and Direct band types; it
			// selects type 0 for blocks 0 to 15 and adds block 24.
			if(context.mj.lf[context.mj.lg].Ⴓ.Ⴗ != BandType.Chroma && context.mj.lf[context.mj.lg].Ⴓ.Ⴗ != BandType.Direct)
			{
				hasSecondOrder = 1;
			}

			if(hasSecondOrder == 0)
			{
				type = 3;
			}
			else
			{
				type = 0;
			}

			for(index = 0; index < 16; index++)
			{
				DecodeResidue(context, index, type, above, (int)CodecLimits.pc[index], left, (int)CodecLimits.pb[index], media);
			}

			// Blocks 16 to 23 take their type from pa rather than from the band type.
			for(index = 16; index < 20; index++)
			{
				DecodeResidue(context, index, CodecLimits.pa[index], above, (int)CodecLimits.pc[index], left, (int)CodecLimits.pb[index], media);
			}

			for(index = 20; index < 24; index++)
			{
				DecodeResidue(context, index, CodecLimits.pa[index], above, (int)CodecLimits.pc[index], left, (int)CodecLimits.pb[index], media);
			}

			if(hasSecondOrder != 0)
			{
				index = 24;
				DecodeResidue(context, index, CodecLimits.pa[index], above, (int)CodecLimits.pc[index], left, (int)CodecLimits.pb[index], media);
			}
		}

		public static void DecodeAudioFrame(MediaContext media, FrameContext context)
		{
			BandTables.ႷႣ(context.mj);

			RaiseSummaryEvents(media, context);
			RaiseBlockEvents(context);
			NotifyChannels(context);

			// Residue rework runs when ႨႷ is 2, or when ႨႷ is nonzero and mu is above 1; it comes
			// after the notify steps and before ႰႥ and cey.
			if(context.ႨႷ == 2 || (context.ႨႷ != 0 && context.mu > 1))
			{
				DecodeResidueChannels(context, media);
			}

			BandTables.ႰႥ(media.Header.Ⴅ, context.mj);

			media.Header.Ⴍ.cey(media.Header.Ⴍ, context.mj);
		}
	}
}
