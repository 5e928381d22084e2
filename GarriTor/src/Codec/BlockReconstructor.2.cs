/*
 * Rebuilds one row of picture blocks, splits a packed sample buffer into partitions with 3-byte
 * size fields, and resets per-track decoding tables. Each method runs its steps as a loop over a
 * switch on an integer state; some next states come from entries in shared static tables rather
 * than literals. DecodeContext carries shared state: its Ⴐ field is read as BlockInfo and its Ⴃ
 * field as CoefficientTable. ResetTrackState sets fields of that CoefficientTable, such as lr, Ⴅ
 * and lt. FillBlockLayout reads lr and Ⴅ from the table it is passed and advances Ⴅ once per
 * column, plus once more on exit.
 */
using System;

namespace Codec
{
	internal static partial class BlockReconstructor
	{
		/// <summary>
		/// Walks every column of one block row, loading the reference planes (block.pu) into
		/// table.Ⴐ and a chosen current picture into table.lq, then handing the table to ႭႤ before
		/// moving 16 luma and 8 chroma positions right.
		/// </summary>
		public static void FillBlockLayout(ref DecodeContext context, BlockInfo block, int row, CoefficientTable table)
		{
			int coefficient = 0;
			int lumaOffset = 0;
			int chromaOffset = 0;
			int column = 0;
			int current = 0;
			int reference = 0;
			int lumaStride = 0;
			int chromaStride = 0;
			// No case handles 29, so the first pass runs the default branch, which picks pictures
			// and the luma stride.
			int state = 29;

			for (;;)
			{
				switch (state)
				{
				case 11:
					chromaStride = block.ps[current].tg;
					block.qq[block.ႣႠ].Ⴈ();
					state = 31;
					continue;
				case 16:
				case 31:
					// Rows are 16 luma or 8 chroma lines tall, so row 2 with lumaStride 320 and
					// chromaStride 160 starts at offsets 10240 and 2560.
					lumaOffset = row * lumaStride * 16;
					chromaOffset = row * chromaStride * 8;
					state = 9;
					continue;
				case 9:
					table.lw = block.qp;
					table.ly = block.ႣႰ;
					// lu is 1 for every row except the top one.
					table.lu = ((row != 0) ? 1 : 0);
					// Both row bounds are scaled by 8 through the shift: with row 2 and ႷႷ 9, ႳႭ
					// is -256 and ႳႣ is (9-1-2)*16<<3 = 768.
					table.ႳႭ = -(row * 16) << 3;
					table.ႳႣ = (block.ႷႷ - 1 - row) * 16 << 3;
					state = ScanTables.ႨႤ[97] - 18;
					continue;
				case 28:
					column = 0;
					state = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ[184] - 76;
					continue;
				case 30:
					// The Stage2 value of the current lr entry decides whether this column takes
					// the Flush path or continues toward the Encode check.
					if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Flush)
					{
						state = Region.ScratchBuffer[278] - 108;
						continue;
					}
					state = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ[0] - 116;
					continue;
				case 4:
					if (table.lr[table.Ⴅ].Ⴐ.Ⴀ == Stage2.Encode)
					{
						state = CharLookup.Table[91] - 61974;
						continue;
					}
					state = 2;
					continue;
				case 23:
					coefficient = 0;
					state = 15;
					continue;
				case 8:
					((BlockSize)table.lo[coefficient]).ll.Ⴜ(table.lr[table.Ⴅ].Ⴓ[coefficient]);
					state = 10;
					continue;
				case 10:
					coefficient++;
					state = 15;
					continue;
				case 15:
					if (coefficient < 16)
					{
						state = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ[248] + 2;
						continue;
					}
					state = 2;
					continue;
				case 2:
					// Column bounds use the same scaling as the row bounds, taking ႷႭ as the
					// column count.
					table.ႳႨ = -(column * 16 << 3);
					table.ႳႳ = (block.ႷႭ - 1 - column) * 16 << 3;
					state = 24;
					continue;
				case 24:
					// A fresh BitReader at lumaOffset or chromaOffset positions each plane at the
					// current block, so both offsets must be advanced after every column.
					table.Ⴐ.th.ႠႤ(new BitReader(block.ps[reference].th, lumaOffset));
					state = 1;
					continue;
				case 1:
					table.Ⴐ.tj.ႠႤ(new BitReader(block.ps[reference].tj, chromaOffset));
					state = IndexTables.Ⴃ[482] - 28201;
					continue;
				case 18:
					table.Ⴐ.tk.ႠႤ(new BitReader(block.ps[reference].tk, chromaOffset));
					state = TextTables.ႨႠ[81] - 44000;
					continue;
				case 13:
					table.lv = ((column != 0) ? 1 : 0);
					// The current picture comes from pv under Warn, from Ⴓ under Retry, and from
					// pw through case 12.
					state = (table.lr[table.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Warn) ? 26 : 20;
					continue;
				case 26:
					current = block.pv;
					state = CharTable.Ⴈ[150] - 34213;
					continue;
				case 20:
					if (table.lr[table.Ⴅ].Ⴐ.Ⴍ == ErrorPolicy.Retry)
					{
						state = 14;
						continue;
					}
					state = GarriTor.Rtp.RTP2190.ႨႼ[37] - 23403;
					continue;
				case 7:
				case 14:
					current = block.Ⴓ;
					state = ScanTables.ႨႤ[174] - 8;
					continue;
				case 12:
					current = block.pw;
					state = 27;
					continue;
				case 27:
					table.lq.th.ႠႤ(new BitReader(block.ps[current].th, lumaOffset));
					state = 21;
					continue;
				case 21:
					table.lq.tj.ႠႤ(new BitReader(block.ps[current].tj, chromaOffset));
					state = 17;
					continue;
				case 17:
					table.lq.tk.ႠႤ(new BitReader(block.ps[current].tk, chromaOffset));
					state = 3;
					continue;
				case 3:
					// Offsets move only after ႭႤ has consumed the loaded planes, so the next
					// column reads the next block.
					ArrayHelpers.ႥႤ(table, block.ႷႠ);
					ႭႤ(ref context, table);
					lumaOffset += 16;
					state = 6;
					continue;
				case 6:
					chromaOffset += 8;
					state = 0;
					continue;
				case 0:
					// Ⴅ indexes lr, so each column reads its own entry.
					table.Ⴅ++;
					state = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ[104];
					continue;
				case 5:
					table.ly++;
					column++;
					state = 19;
					continue;
				case 19:
					// The loop ends when column reaches ႷႭ; with ႷႭ 0 no block would be processed
					// after the first check.
					if (column < block.ႷႭ)
					{
						state = 30;
						continue;
					}
					state = Buffers.ႨႭ[247] - 23;
					continue;
				case 25:
					// Copies the three planes of table.Ⴐ back into the reference picture, reading
					// luma at offset 16 and chroma at offset 8.
					ArrayHelpers.Ⴍ(block.ps[reference], new BitReader(table.Ⴐ.th, 16), new BitReader(table.Ⴐ.tj, 8), new BitReader(table.Ⴐ.tk, 8));
					state = Buffers.ႨႭ[27] - 18;
					continue;
				case 22:
					// This extra increment leaves Ⴅ one past the count of columns handled in this
					// call.
					table.Ⴅ++;
					return;
				// Sets current to pv for the first chroma stride read in case 11; the per-column
				// step may later swap it.
				default:
					current = block.pv;
					reference = block.pu;
					lumaStride = block.ps[current].td;
					state = 11;
					continue;
				}
			}
		}

		/// <summary>
		/// Builds a 24-bit value with the first read in the low byte: if Ⴓ gives 0x10, ႠႨ(1) gives
		/// 0x02 and ႠႨ(2) gives 0, the result is 528.
		/// </summary>
		internal static uint ReadUInt24(BitReader reader)
		{
			uint value;

			value = reader.Ⴓ() + ((uint)reader.ႠႨ(1) << 8) +
			((uint)reader.ႠႨ(2) << 16);

			return value;
		}

		/// <summary>
		/// Splits the data at reader into 1 &lt;&lt; qy partitions. All but the last take their
		/// length from a leading 3-byte size; the last runs up to the end given by context.xe and
		/// context.xf.
		/// </summary>
		internal static void ParseSampleTable(ref DecodeContext context, BitReader reader)
		{
			int count = 0;
			int index = 0;
			BlockInfo info = null;
			BitReader end = null;
			Granule entry = null;
			int entryIndex = 0;
			BitReader position = null;
			BitReader sizeReader = null;
			long size = 0;
			int state = 7;

			for (;;)
			{
				switch (state)
				{
				case 0:
					entryIndex = 0;
					info.qy = (Priority)ႭႨ(context.Ⴅ, 2);
					state = 3;
					continue;
				case 1:
					state = 3;
					continue;
				case 3:
					// qy is read with ႭႨ(context.Ⴅ, 2); a qy of 2 gives four partitions.
					count = 1 << (int)info.qy;
					position = new BitReader(reader);
					state = 22;
					continue;
				case 22:
					entry = (Granule)context.Ⴄ;
					// With one partition the entry comes from context.Ⴄ; with more, context.xm is
					// rebuilt with count entries starting at index xn.
					if (count > 1)
					{
						state = GarriTor.Timing.StopWatch.ႥႥ[131] - 117;
						continue;
					}
					state = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ[238];
					continue;
				case 15:
					context.xm = Granule.Ⴜ(count);
					entry = context.xm[context.xn];
					state = GarriTor.Encoder.AacAccessUnitTool.ႰႳ[348] - 57;
					continue;
				case 6:
					entryIndex = context.xn;
					// Skips the size table, which holds 3 bytes for each partition except the
					// last: four partitions put data 9 bytes after reader.
					position = position + 3 * (count - 1);
					state = 8;
					continue;
				case 8:
					index = 0;
					state = 5;
					continue;
				case 17:
					sizeReader = new BitReader(reader, index * 3);
					// Only the last partition has no stored size and takes all bytes left before
					// end.
					if (index < count - 1)
					{
						state = GarriTor.Rtsp.LastModified.ႰႰ[182];
						continue;
					}
					state = Buffers.ႨႭ[401];
					continue;
				case 10:
					size = ReadUInt24(sizeReader);
					state = ScanTables.ႨႤ[27] - 181;
					continue;
				case 11:
					size = end.oc - position.oc;
					state = 12;
					continue;
				case 12:
					// A stored size larger than the bytes remaining is reported with
					// ResultCode.Denied on info.Ⴃ, but the partition is still passed on.
					if (end.oc - position.oc < size)
					{
						state = 23;
						continue;
					}
					state = Buffers.ႨႭ[44];
					continue;
				case 23:
					BlockCoder.ႨႳ(info.Ⴃ, ResultCode.Denied, GarriTor.Sdp.SDPInfo.Ⴓ(15L, 0, 1880016076));
					state = 9;
					continue;
				case 9:
					// A zero result from Ⴄ goes straight to state 14, skipping the Partial report.
					if (Ⴄ(entry, context.xs, new BitReader(position), (uint)size) == 0)
					{
						state = 14;
						continue;
					}
					state = CharLookup.Table[23] - 31965;
					continue;
				case 13:
				case 21:
					BlockCoder.ႨႳ(info.Ⴃ, ResultCode.Partial, TypeRegistry.Ⴐ(1, 15L, 1994861288, typeof(GarriTor.MP4Toolkit.QtSoundDescriptionV1)));
					state = 14;
					continue;
				case 14:
					// Data for the next partition starts directly after this one, so sizes must
					// match the stored layout exactly.
					position = position + (int)size;
					if (count > 1)
					{
						state = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ[382] - 63;
						continue;
					}
					state = 16;
					continue;
				case 2:
				case 18:
					entryIndex++;
					entry = context.xm[entryIndex];
					state = GarriTor.Helpers.Language.LanguageCode.ႥႰ[81] - 105;
					continue;
				case 16:
					index++;
					state = TextTables.ႨႠ[299] - 65179;
					continue;
				case 5:
					state = (index < count) ? 17 : 20;
					continue;
				case 20:
					// Keeps context.Ⴀ no larger than the last partition index: with four
					// partitions a value of 6 becomes 3.
					if (context.Ⴀ > count - 1)
					{
						state = 4;
						continue;
					}
					state = GarriTor.MP4Toolkit.MovieFragmentRandomAccessBox.ႰႥ[70] - 37;
					continue;
				case 4:
					context.Ⴀ = count - 1;
					state = Buffers.ႨႭ[218];
					continue;
				case 19:
					return;
				default:
					info = context.Ⴐ as BlockInfo;
					end = new BitReader(context.xe, (int)context.xf);
					state = 0;
					continue;
				}
			}
		}

		/// <summary>
		/// When qy is nonzero, replaces context.xm with a one-element array holding a new Granule.
		/// </summary>
		internal static void InitializeEntries(ref DecodeContext context)
		{
			int state = 3;

			for (;;)
			{
				switch (state)
				{
				case 0:
				case 2:
					context.xm = new Granule[] { new Granule() };
					state = CharLookup.Table[91] - 61992;
					continue;
				case 1:
				case 4:
				case 5:
					return;
				default:
					if ((int)(context.Ⴐ as BlockInfo).qy == 0)
					{
						state = GarriTor.Helpers.Language.LanguageCode.ႥႰ[127] - 10;
						continue;
					}
					state = 0;
					continue;
				}
			}
		}

		/// <summary>
		/// Clears the BlockInfo in context.Ⴐ and the CoefficientTable in context.Ⴃ, then links the
		/// table to info's lr data, start index Ⴅ and visibility-dependent sets from mv.Ⴃ.
		/// </summary>
		internal static void ResetTrackState(ref DecodeContext context)
		{
			BlockInfo info = null;
			CoefficientTable table = null;
			int state = 20;

			for (;;)
			{
				switch (state)
				{
				case 9:
					if ((int)info.qa != 0)
					{
						state = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ[211] - 172;
						continue;
					}
					state = 0;
					continue;
				case 0:
					ArrayCopier.Ⴜ(ArrayHelpers.kn, info.qv.ry);
					ArrayHelpers.ႥႣ(info);
					ArrayHelpers.ႥႤ(info);
					state = 2;
					continue;
				case 2:
					ArrayHelpers.ႥႳ(info.qr);
					// Each call covers the whole array, from index 0 to its length.
					StreamBuffer.Ⴃ<System.Array>(table.mf[0], 0, table.mf[0].Length, 589, 597);
					state = 8;
					continue;
				case 8:
					StreamBuffer.Ⴃ<System.Array>(table.mf[1], 0, table.mf[1].Length, 208, 200);
					state = 13;
					continue;
				case 13:
					state = Buffers.ႨႭ[277] - Buffers.ႨႭ[227];
					continue;
				case 3:
					table.md = (byte)BitFlags.ႰႥ;
					StreamBuffer.Ⴃ<System.Array>(table.mj, 0, table.mj.Length, 278, 270);
					state = 11;
					continue;
				case 11:
					StreamBuffer.Ⴃ<System.Array>(table.ml, 0, table.ml.Length, 327, 351);
					state = 19;
					continue;
				case 19:
					info.ႣႭ = 1;
					info.ႣႣ = 1;
					info.ႣႥ = 0;
					state = 14;
					continue;
				case 14:
					info.ႣႨ = 0;
					info.qo[2] = 0;
					state = 17;
					continue;
				case 17:
					state = GarriTor.Timing.StopWatch.ႥႥ[23] - 7;
					continue;
				case 23:
					info.qo[3] = 0;
					state = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ[163] - 162;
					continue;
				case 18:
					// A nonzero ႷႰ makes the track Visible; zero makes it Hidden.
					state = (info.ႷႰ != 0) ? 10 : 1;
					continue;
				case 1:
					info.qg = Visibility.Hidden;
					state = GarriTor.Rtp.RTP2190.ႨႼ[87] - 31421;
					continue;
				case 10:
					info.qg = Visibility.Visible;
					state = ScanTables.ႨႤ[121] - 1;
					continue;
				case 7:
					// Visible takes Ⴗ, Ⴍ, Ⴄ and Ⴓ from mv.Ⴃ; Hidden takes Ⴐ, Ⴃ, Ⴀ and Ⴅ.
					state = ((int)info.qg != 0) ? 5 : 4;
					continue;
				case 4:
					table.mo = table.mv.Ⴃ.Ⴐ;
					table.mq = table.mv.Ⴃ.Ⴃ;
					state = TextTables.ႨႠ[348] - 32704;
					continue;
				case 16:
					table.mr = table.mv.Ⴃ.Ⴀ;
					table.mt = table.mv.Ⴃ.Ⴅ;
					state = 21;
					continue;
				case 5:
					table.mo = table.mv.Ⴃ.Ⴗ;
					table.mq = table.mv.Ⴃ.Ⴍ;
					state = 15;
					continue;
				case 15:
					table.mr = table.mv.Ⴃ.Ⴄ;
					table.mt = table.mv.Ⴃ.Ⴓ;
					state = 21;
					continue;
				case 21:
					table.lx = info.qq;
					table.lr = info.qe;
					state = 12;
					continue;
				case 12:
					table.Ⴅ = info.ႭႳ;
					table.lt = info.qa;
					state = GarriTor.MP4Toolkit.QtSoundDescriptionV1.ႭႷ[248];
					continue;
				case 6:
					// Marks the lr entry at the new start index Ⴅ as Stage2.Input.
					table.lr[table.Ⴅ].Ⴐ.Ⴀ = Stage2.Input;
					state = 22;
					continue;
				case 22:
					table.ls = info.ႷႣ;
					// Changes a shared static table entry in place, so its value depends on how
					// many times this method has already run.
					ScanTables.ႨႤ[67] = (byte)((uint)ScanTables.ႨႤ[67] + (uint)ScanTables.ႨႤ[142] & 80u);
					return;
				default:
					info = context.Ⴐ as BlockInfo;
					table = context.Ⴃ as CoefficientTable;
					state = 9;
					continue;
				}
			}
		}
	}
}
