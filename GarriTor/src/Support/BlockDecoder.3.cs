/*
 * Scales blocks of 16 short coefficients by matching factors and, in two routines, adds a residual
 * to an 8-bit prediction and writes clamped bytes four per row over four rows. Each method is a
 * switch-driven state loop, and some next states are read from shared static tables, so those
 * tables must hold their expected entries. The mix routines scale coefficients in place and pass
 * them, with a fresh 16-entry residual, to BlockMath.Ⴅ. Each output sample is residual plus
 * prediction, clamped to 0..255. ClearTrackBuffers picks between two buffer-reset paths based on a
 * channel mode.
 */
using System;

namespace Support
{
	internal static partial class BlockDecoder
	{
		/// <summary>
		/// Reads three arrays and three offsets from the frame and stores source times factor into
		/// target for indices 0 to 15. Ⴃ and Ⴀ must hold short[] or the casts throw. If Ⴐ is not a
		/// short[], the as cast yields null and the read throws a NullReferenceException.
		/// </summary>
		public static void ScaleSampleFrame(CharTables frame)
		{
			int index = 0;
			object target = null;
			object source = null;
			Array factors = null;
			int targetOffset = 0;
			int sourceOffset = 0;
			int factorOffset = 0;
			char[] charTable = CharTables.ႷႨ;
			char[] acceptTable = GarriTor.Rtsp.Accept.ႨႤ;
			byte[] transportTable = GarriTor.Rtsp.Transport.ႰႰ;
			byte[] bitTable = BitCodes.ByteTables.ႷႳ;
			int[] lookupTable = TrackFlagsReader.LookupTable;
			// State 2 has no case, so the default branch runs first and loads the arrays, then
			// states 8 and 7 load the offsets and reset index.
			int state = 2;
			while (true)
			{
				switch (state)
				{
				case 0:
					state = acceptTable[117] - 16169;
					break;
				case 1:
				case 5:
					return;
				case 3:
					((short[])target)[targetOffset + index] = (short)((source as short[])[sourceOffset + index] * ((short[])factors)[factorOffset + index]);
					state = 0;
					break;
				case 4:
					index++;
					state = transportTable[85];
					break;
				case 6:
					state = index < 16 ? lookupTable[161] - 60319 : bitTable[181] - bitTable[323];
					break;
				case 7:
					sourceOffset = frame.Ⴈ;
					factorOffset = frame.Ⴅ;
					index = 0;
					state = charTable[50] - 41374;
					break;
				case 8:
					targetOffset = frame.ko;
					state = 7;
					break;
				default:
					target = frame.Ⴃ;
					source = frame.Ⴐ;
					factors = frame.Ⴀ;
					state = 8;
					break;
				}
			}
		}

		/// <summary>
		/// Expects 16 coefficients and 16 factors from their offsets, and four prediction bytes per
		/// row over four rows spaced by predictionStride.
		/// </summary>
		public static void MixAndWriteSamples(short[] coefficients, int coefficientOffset, short[] factors, int factorOffset, byte[] prediction, int predictionOffset, Point output, int predictionStride, int outputStride)
		{
			short[] residual = null;
			int residualOffset = 0;
			int row = 0;
			int column = 0;
			int index = 0;
			int sample = 0;
			byte[] elementTable = UnsignedElement.ScratchBuffer;
			byte[] byteTable = ByteTables.ႥႰ;
			byte[] bitTable = BitCodes.ByteTables.ႷႳ;
			char[] portTable = GarriTor.Network.UPnpPortMap.ႥႭ;
			byte[] syncTable = GarriTor.MP4Toolkit.SyncSampleBox.ScratchBuffer;
			char[] acceptTable = GarriTor.Rtsp.Accept.ႨႤ;
			char[] urlTable = UrlBox.UrlTable;
			int state = 11;
			while (true)
			{
				switch (state)
				{
				case 0:
					row = 0;
					state = 17;
					break;
				case 1:
					// Caps a sample above 255 before it is written.
					sample = 255;
					state = 16;
					break;
				case 2:
					BlockMath.Ⴅ(coefficients, coefficientOffset, residual, 0, 8);
					GarriTor.MP4Toolkit.TrackAggregate.Ⴄ<Array>(coefficients, coefficientOffset, 16, 'ƙ', 424);
					state = 0;
					break;
				case 3:
					state = column < 4 ? acceptTable[123] - 57505 : 13;
					break;
				case 4:
				case 20:
					row++;
					state = 17;
					break;
				case 5:
					state = sample >= 0 ? 19 : 6;
					break;
				case 6:
					// A negative sum is raised to 0 here; for example -7 + 3 = -4 is written as 0.
					sample = 0;
					state = portTable[315] - 43621;
					break;
				case 7:
					return;
				case 8:
					state = index < 16 ? bitTable[331] : byteTable[271] - 94;
					break;
				case 9:
					column = 0;
					state = 3;
					break;
				case 10:
					index++;
					state = elementTable[122];
					break;
				case 12:
					// Coefficients are scaled in place, so the caller's array is changed by this
					// call.
					coefficients[coefficientOffset + index] = (short)(factors[factorOffset + index] * coefficients[coefficientOffset + index]);
					state = 10;
					break;
				case 13:
					// After each row of four, the residual advances by 4 and the prediction by its
					// stride, while output moves by outputStride through Point's + operator.
					output += outputStride;
					residualOffset += 4;
					predictionOffset += predictionStride;
					state = 20;
					break;
				case 15:
					state = 5;
					break;
				case 16:
					// Hands the column and the clamped byte to output.Ⴜ; column then advances
					// toward 4.
					output.Ⴜ(column, (byte)sample);
					column++;
					state = 3;
					break;
				case 17:
					state = row < 4 ? urlTable[13] - 19751 : 7;
					break;
				case 18:
					// The sum is computed in int, so it can leave the byte range until states 5,
					// 6, 19 and 1 clamp it.
					sample = residual[residualOffset + column] + prediction[predictionOffset + column];
					state = 5;
					break;
				case 19:
					state = sample <= 255 ? syncTable[20] - 29 : portTable[111] - 15727;
					break;
				default:
					// State 11 has no case, so this default runs first; residual is a new 16-entry
					// buffer read four entries per row.
					residual = new short[16];
					residualOffset = 0;
					index = 0;
					state = 8;
					break;
				}
			}
		}

		/// <summary>
		/// Follows the same per-sample path as MixAndWriteSamples. Coefficient 0 is replaced by
		/// dcValue and scaling starts at index 1, so the DC term is not multiplied by a factor.
		/// </summary>
		public static void FillAndWriteSamples(short[] coefficients, int coefficientOffset, short[] factors, int factorOffset, byte[] prediction, int predictionOffset, Point output, int predictionStride, int outputStride, int dcValue)
		{
			int index = 0;
			short[] residual = null;
			int residualOffset = 0;
			int row = 0;
			int column = 0;
			int sample = 0;
			byte[] elementTable = UnsignedElement.ScratchBuffer;
			byte[] transportTable = GarriTor.Rtsp.Transport.ႰႰ;
			char[] scratchChars = GarriTor.MP4Toolkit.ChunkLargeOffsetBox.ScratchChars;
			int[] entryLookup = GarriTor.MP4Toolkit.VisualSampleEntry.Lookup;
			char[] portTable = GarriTor.Network.UPnpPortMap.ႥႭ;
			char[] urlTable = UrlBox.UrlTable;
			int state = 10;
			while (true)
			{
				switch (state)
				{
				case 0:
					sample = 0;
					state = entryLookup[49] - 32123;
					break;
				case 1:
				case 18:
					state = sample <= 255 ? urlTable[341] - 2308 : portTable[127] - 1971;
					break;
				case 2:
					state = elementTable[52] - 137;
					break;
				case 3:
					sample = residual[residualOffset + column] + prediction[predictionOffset + column];
					state = 21;
					break;
				case 4:
					index++;
					state = 11;
					break;
				case 5:
					row++;
					state = 13;
					break;
				case 6:
					column = 0;
					state = 19;
					break;
				case 7:
					residualOffset = 0;
					// dcValue is narrowed to short, so values outside -32768..32767 wrap.
					coefficients[coefficientOffset] = (short)dcValue;
					state = 2;
					break;
				case 8:
					// Starting at 1 leaves the dcValue set in state 7 unscaled.
					index = 1;
					state = 11;
					break;
				case 9:
					sample = 255;
					state = 17;
					break;
				case 11:
					state = index < 16 ? scratchChars[52] - 39398 : transportTable[505] - 148;
					break;
				case 12:
					coefficients[coefficientOffset + index] = (short)(factors[factorOffset + index] * coefficients[coefficientOffset + index]);
					state = 4;
					break;
				case 13:
					state = row < 4 ? 6 : 20;
					break;
				case 14:
					BlockMath.Ⴅ(coefficients, coefficientOffset, residual, 0, 8);
					GarriTor.MP4Toolkit.TrackAggregate.Ⴄ<Array>(coefficients, coefficientOffset, 16, 'ʃ', 690);
					state = 16;
					break;
				case 15:
					output += outputStride;
					residualOffset += 4;
					predictionOffset += predictionStride;
					state = 5;
					break;
				case 16:
					row = 0;
					state = 13;
					break;
				case 17:
					output.Ⴜ(column, (byte)sample);
					column++;
					state = 19;
					break;
				case 19:
				{
					int current = column;
					CharTables.ႷႨ[276] = (char)(CharTables.ႷႨ[276] * outputStride & 173);
					state = current < 4 ? 3 : 15;
					break;
				}
				case 20:
					return;
				case 21:
					state = sample >= 0 ? 1 : 0;
					break;
				default:
					residual = new short[16];
					state = 7;
					break;
				}
			}
		}

		/// <summary>
		/// Chooses a clearing path from the mode in channel.ld[channel.le].Ⴐ.Ⴀ; the mode checks run
		/// before any buffer is touched.
		/// </summary>
		public static void ClearTrackBuffers(ChannelState channel)
		{
			byte[] byteTable = ByteTables.ႥႰ;
			char[] portTable = GarriTor.Network.UPnpPortMap.ႥႭ;
			bool clearTrack = false;
			int state = 5;
			while (!clearTrack)
			{
				switch (state)
				{
				case 0:
					GarriTor.MP4Toolkit.TrackAggregate.Ⴄ<Array>(channel.li[channel.lk].Ⴐ, 0, 9, 'ı', 256);
					state = 6;
					break;
				case 1:
				case 4:
				case 6:
					// Each of these states passes lj[0].Ⴐ with a length of 9 and returns without
					// reaching the code after the loop.
					GarriTor.MP4Toolkit.TrackAggregate.Ⴄ<Array>(channel.lj[0].Ⴐ, 0, 9, '͗', 870);
					return;
				case 2:
				case 3:
					if (channel.ld[channel.le].Ⴐ.Ⴀ == ElevenModes.Value9)
					{
						clearTrack = true;
					}
					else
					{
						state = portTable[173] - 27521;
					}
					break;
				default:
					// Value4 here, or Value9 in states 2 and 3, ends the state loop and moves to
					// the code after it; any other mode continues with a table-derived state.
					if (channel.ld[channel.le].Ⴐ.Ⴀ == ElevenModes.Value4)
					{
						clearTrack = true;
					}
					else
					{
						state = 3;
					}
					break;
				}
			}
			int next;
			do
			{
				GarriTor.MP4Toolkit.TrackAggregate.Ⴄ<Array>(channel.li[channel.lk].Ⴐ, 0, 8, 'ȉ', 568);
				// The repeat condition reads a shared table entry, so the call above repeats while
				// that entry is 5.
				next = byteTable[8];
			}
			while (next == 5);
			if (next == 4)
			{
				// Zeroes the first 8 elements of lj[0].Ⴐ only when the table entry read above is
				// 4.
				Array.Clear((Array)channel.lj[0].Ⴐ, 0, 8);
			}
		}
	}
}
