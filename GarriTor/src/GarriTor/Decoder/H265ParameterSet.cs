/*
 * Turns H.265 parameter-set NAL units into an H265Metrics. The units come from a byte buffer split
 * by H265Transform, from a ready list, or from base64 SDP strings, and ParseParameterSets
 * dispatches each unit by its type. Each VPS or SPS payload first has its two-byte header and
 * emulation-prevention bytes stripped by NalToRbsp, and is then read field by field in H.265
 * bitstream order through the shared _reader field. ParseVps and ParseSps replace that field for
 * each unit, and DecodeExpGolomb reads from it. The size is computed from the SPS and kept with
 * the parsed sets for GetMetrics.
 */
namespace GarriTor.Decoder {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using GarriTor.Container.MP4;
	using GarriTor.Helpers;

	public class H265ParameterSet {
		/// <summary>
		/// Result of ParseParameterSets; stays null when no SPS was parsed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private H265Metrics _metrics;

		/// <summary>
		/// Current bit reader. DecodeExpGolomb takes no reader argument, so this must point at the
		/// unit being parsed before any Exp-Golomb read.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private BitStreamReader _reader;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public H265ParameterSet(OffsetBuffer<byte> inputBuffer) {
			H265Transform transform = new H265Transform();
			List<H265NalUnit> nals = transform.ExtractNals(inputBuffer);
			_metrics = ParseParameterSets(nals);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public H265ParameterSet(List<H265NalUnit> nals) {
			_metrics = ParseParameterSets(nals);
		}

		/// <summary>
		/// Takes the base64 sprop-vps, sprop-sps and sprop-pps values of an SDP fmtp line; any of
		/// them may be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public H265ParameterSet(string vps, string sps, string pps)
			: this(ConvertStringParametersToNalList(vps, sps, pps)) {
		}

		/// <summary>
		/// Each non-empty string is base64-decoded and tagged with its type directly, with nothing
		/// detected from the bytes. The list order is always VPS, SPS, PPS, and null or empty
		/// strings are left out, so the list may be empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<H265NalUnit> ConvertStringParametersToNalList(string vps, string sps, string pps) {
			var nals = new List<H265NalUnit>();
			if (!string.IsNullOrEmpty(vps)) {
				var vpsBytes = StringCoding.FromBase64ToByteArray(vps);
				nals.Add(new H265NalUnit(new MediaBuffer<byte>(vpsBytes), HevcNalType.VpsNut));
			}

			if (!string.IsNullOrEmpty(sps)) {
				var spsBytes = StringCoding.FromBase64ToByteArray(sps);
				nals.Add(new H265NalUnit(new MediaBuffer<byte>(spsBytes), HevcNalType.SpsNut));
			}

			if (!string.IsNullOrEmpty(pps)) {
				var ppsBytes = StringCoding.FromBase64ToByteArray(pps);
				nals.Add(new H265NalUnit(new MediaBuffer<byte>(ppsBytes), HevcNalType.PpsNut));
			}

			return nals;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private H265Metrics ParseParameterSets(List<H265NalUnit> nals) {
			H265SequenceParameterSet sps = null;
			H265VideoParameterSet vps = null;
			// When several units of one type appear, the last one parsed wins; PPS units are
			// accepted but not parsed.
			foreach (H265NalUnit nal in nals) {
				switch (nal.NalType) {
					case HevcNalType.VpsNut:
						vps = ParseVps(nal);
						break;
					case HevcNalType.SpsNut:
						sps = ParseSps(nal);
						break;
					case HevcNalType.PpsNut:
						break;
				}
			}

			// Without an SPS no size can be computed, so _metrics keeps its previous value, which
			// is null for a new instance.
			if (sps != null) {
				// Example: 4:2:0 (ChromaFormatIdc 1) with coded 1920x1088 and bottom offset 4
				// gives width 1920 and height 1088 - 2*4 = 1080; for 4:4:4 both multipliers are 1.
				_metrics = new H265Metrics {
					// Cropped by the conformance window, in chroma units (H.265 7.4.3.2.1).
					PixelWidth = (int)(sps.PicWidthInLumaSamples - (sps.ChromaFormatIdc == 1 || sps.ChromaFormatIdc == 2 ? 2 : 1) * (sps.ConformanceWindowLeftOffset + sps.ConformanceWindowRightOffset)),
					PixelHeight = (int)(sps.PicHeightInLumaSamples - (sps.ChromaFormatIdc == 1 ? 2 : 1) * (sps.ConformanceWindowTopOffset + sps.ConformanceWindowBottomOffset)),
					VideoParameterSet = vps,
					SequenceParameterSet = sps,
					Nals = nals
				};
			}

			return _metrics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private H265SequenceParameterSet ParseSps(H265NalUnit nal) {
			OffsetBuffer<byte> rbsp = NalToRbsp(nal.Payload.Buffer);
			if (rbsp == null) {
				return null;
			}

			var sps = new H265SequenceParameterSet();
			using (var inputStream = rbsp.ToMemoryStream()) {
				// Replaces the shared reader so the DecodeExpGolomb calls below read from this
				// SPS.
				_reader = new BitStreamReader(inputStream);
				sps.VideoParameterSetId = _reader.NextBits(4);
				sps.MaxSubLayersMinus1 = _reader.NextBits(3);
				sps.TemporalIdNestingFlag = _reader.NextBit();
				ParseProfileTierLevel(_reader, sps, sps.MaxSubLayersMinus1);
				sps.SequenceParameterSetId = DecodeExpGolomb();
				sps.ChromaFormatIdc = DecodeExpGolomb();
				// separate_colour_plane_flag is present only for 4:4:4 (ChromaFormatIdc 3).
				if (sps.ChromaFormatIdc == 3) {
					sps.SeparateColorFlag = _reader.NextBit();
				}

				sps.PicWidthInLumaSamples = DecodeExpGolomb();
				sps.PicHeightInLumaSamples = DecodeExpGolomb();
				sps.ConformanceWindowFlag = _reader.NextBit();
				if (sps.ConformanceWindowFlag) {
					sps.ConformanceWindowLeftOffset = DecodeExpGolomb();
					sps.ConformanceWindowRightOffset = DecodeExpGolomb();
					sps.ConformanceWindowTopOffset = DecodeExpGolomb();
					sps.ConformanceWindowBottomOffset = DecodeExpGolomb();
				}

				sps.BitDepthLumaMinus8 = DecodeExpGolomb();
				sps.BitDepthChromaMinus8 = DecodeExpGolomb();
				sps.Log2MaxPicOrderCntLsbMinus4 = DecodeExpGolomb();
				sps.SubLayerOrderingInfoPresentFlag = _reader.NextBit();
				// With the flag set, every sub-layer 0..MaxSubLayersMinus1 is read; without it
				// only the highest, e.g. MaxSubLayersMinus1 2 reads just index 2.
				for (long i = sps.SubLayerOrderingInfoPresentFlag ? 0 : sps.MaxSubLayersMinus1; i <= sps.MaxSubLayersMinus1; i++) {
					sps.MaxDecoderPicBufferingMinus1[i] = DecodeExpGolomb();
					sps.MaxNumReorderPics[i] = DecodeExpGolomb();
					sps.MaxLatencyIncreasePlus1[i] = DecodeExpGolomb();
				}

				sps.Log2MinLumaCodingBlockSizeMinus3 = DecodeExpGolomb();
				sps.Log2DiffMaxMinLumaCodingBlockSize = DecodeExpGolomb();
				sps.Log2MinTransformBlockSizeMinus2 = DecodeExpGolomb();
				sps.Log2DiffMaxMinTransformBlockSize = DecodeExpGolomb();
				sps.MaxTransformHierarchyDepthInter = DecodeExpGolomb();
				sps.MaxTransformHierarchyDepthIntra = DecodeExpGolomb();
				sps.ScalingListEnabledFlag = _reader.NextBit();
				if (sps.ScalingListEnabledFlag) {
					sps.ScalingListDataPresentFlag = _reader.NextBit();
					if (sps.ScalingListDataPresentFlag) {
						// Explicit scaling lists have a variable length that is not decoded, so
						// parsing ends here with NotSupportedException.
						throw new NotSupportedException("scaling_list_data isn't supported");
					}
				}

				sps.AmpEnabledFlag = _reader.NextBit();
				sps.SampleAdaptiveOffsetEnabledFlag = _reader.NextBit();
				sps.PcmEnabledFlag = _reader.NextBit();
				if (sps.PcmEnabledFlag) {
					sps.PcmSampleBitDepthLumaMinus1 = _reader.NextBits(4);
					sps.PcmSampleBitDepthChromaMinus1 = _reader.NextBits(4);
					sps.Log2MinPcmLumaCodingBlockSizeMinus3 = DecodeExpGolomb();
					sps.Log2DiffMaxMinPcmLumaCodingBlockSize = DecodeExpGolomb();
					sps.PcmLoopFilterDisabledFlag = _reader.NextBit();
				}

				// Parsing ends after the short-term reference picture sets; later SPS fields are
				// not read.
				sps.NumShortTermRefPicSets = DecodeExpGolomb();
				for (long i = 0; i < sps.NumShortTermRefPicSets; i++) {
					ShortTermRecPicSet(_reader, sps, i);
				}
			}

			return sps;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShortTermRecPicSet(BitStreamReader bitStreamReader, H265SequenceParameterSet sps, long stRpsIdx) {
			// Index 0 reads nothing. Later indexes read inter_ref_pic_set_prediction_flag, and
			// when it is set they consume the delta fields without storing them.
			if (stRpsIdx != 0) {
				if (_reader.NextBit()) {
					if (stRpsIdx == sps.NumShortTermRefPicSets) {
						DecodeExpGolomb();
					}

					_reader.NextBit();
					DecodeExpGolomb();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private H265VideoParameterSet ParseVps(H265NalUnit nal) {
			OffsetBuffer<byte> rbsp = NalToRbsp(nal.Payload.Buffer);
			if (rbsp == null) {
				return null;
			}

			var vps = new H265VideoParameterSet();
			using (var inputStream = rbsp.ToMemoryStream()) {
				_reader = new BitStreamReader(inputStream);
				vps.VideoParameterSetId = _reader.NextBits(4);
				// Skips vps_base_layer_internal_flag and vps_base_layer_available_flag.
				_reader.NextBits(2);
				vps.MaxLayersMinus1 = _reader.NextBits(6);
				vps.MaxSubLayersMinus1 = _reader.NextBits(3);
				vps.TemporalIdNestingFlag = _reader.NextBit();
				// The 16 reserved bits must read as all ones, checked with Precondition.Evaluate.
				Precondition.Evaluate(_reader.NextBits(16) == 0xffff, "Unexpected bit_stream");
				ParseProfileTierLevel(_reader, vps, vps.MaxSubLayersMinus1);
				vps.SubLayerOrderingInfoPresentFlag = _reader.NextBit();
				// Same sub-layer selection as in ParseSps: all sub-layers when the flag is set,
				// otherwise only the highest.
				for (long i = vps.SubLayerOrderingInfoPresentFlag ? 0 : vps.MaxSubLayersMinus1; i <= vps.MaxSubLayersMinus1; i++) {
					vps.MaxDecoderPicBufferingMinus1[i] = DecodeExpGolomb();
					vps.MaxNumReorderPics[i] = DecodeExpGolomb();
					vps.MaxLatencyIncreasePlus1[i] = DecodeExpGolomb();
				}

				vps.MaxLayerId = _reader.NextBits(6);
				vps.NumLayerSetsMinus1 = DecodeExpGolomb();
				// Layer set 0 is implicit, so flags are read from set 1 on, one per layer id
				// 0..MaxLayerId.
				for (long i = 1; i <= vps.NumLayerSetsMinus1; i++) {
					for (long j = 0; j <= vps.MaxLayerId; j++) {
						vps.LayerIdIncludedFlag[i][j] = _reader.NextBit();
					}
				}

				vps.TimingInfoPresentFlag = _reader.NextBit();
				if (vps.TimingInfoPresentFlag) {
					vps.NumUnitsInTick = _reader.NextBits(32);
					vps.TimeScale = _reader.NextBits(32);
					vps.PocProportionalToTimingFlag = _reader.NextBit();
					if (vps.PocProportionalToTimingFlag) {
						vps.NumTicksPocDiffOneMinus1 = DecodeExpGolomb();
					}

					vps.NumHrdParameters = DecodeExpGolomb();
					// The HRD count may not exceed the number of layer sets or 1024, which also
					// bounds the two arrays allocated next.
					Precondition.Evaluate(vps.NumHrdParameters <= vps.NumLayerSetsMinus1 + 1 && vps.NumHrdParameters <= 1024, "Unexpected vps_num_hrd_parameters");
					var hrd_layer_set_idx = new long[vps.NumHrdParameters];
					var cprms_present_flag = new bool[vps.NumHrdParameters];
					for (long i = 0; i < vps.NumHrdParameters; i++) {
						hrd_layer_set_idx[i] = DecodeExpGolomb();
						if (i > 0) {
							cprms_present_flag[i] = _reader.NextBit();
						}

						// Any HRD entry ends parsing with NotSupportedException after its index
						// and flag. A VPS with timing info therefore parses fully only when
						// NumHrdParameters is 0.
						throw new NotSupportedException("hrd_parameters isn't supported");
					}
				}
			}

			return vps;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseHrdParameters(BitStreamReader reader, H265VideoParameterSet vps, bool commonInfPresentFlag, long maxSubLayersMinus1) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseProfileTierLevel(BitStreamReader reader, H265ProfileTierBase profileTier, long maxNumSubLayersMinus1) {
			// Used for both VPS and SPS. The general profile space, tier, idc, 32 compatibility
			// flags and four source flags come first.
			var general = profileTier.GeneralProfile = new H265ProfileGeneral();
			general.ProfileSpace = reader.NextBits(2);
			general.TierFlag = reader.NextBit();
			general.ProfileIdc = reader.NextBits(5);
			for (int j = 0; j < 32; j++) {
				general.ProfileCompatibilityFlag[j] = reader.NextBit();
			}

			general.ProgressiveSourceFlag = reader.NextBit();
			general.InterlacedSourceFlag = reader.NextBit();
			general.NonPackedConstraintFlag = reader.NextBit();
			general.FrameOnlyConstraintflag = reader.NextBit();
			// Profiles 4 to 7, by idc or by compatibility flag, carry nine constraint flags plus
			// 34 reserved bits. For all other profiles these 43 bits must be zero.
			if (general.ProfileIdc == 4 || general.ProfileCompatibilityFlag[4] || general.ProfileIdc == 5 || general.ProfileCompatibilityFlag[5] ||
				general.ProfileIdc == 6 || general.ProfileCompatibilityFlag[6] || general.ProfileIdc == 7 || general.ProfileCompatibilityFlag[7]) {
				general.Max12BitConstraintFlag = reader.NextBit();
				general.Max10BitConstraintFlag = reader.NextBit();
				general.Max8BitConstraintFlag = reader.NextBit();
				general.Max422ChromaConstraintFlag = reader.NextBit();
				general.Max420ChromaConstraintFlag = reader.NextBit();
				general.MaxMonochromeConstraintFlag = reader.NextBit();
				general.IntraConstraintFlag = reader.NextBit();
				general.OnePictureOnlyConstraintFlag = reader.NextBit();
				general.LowerBitrateConstrainerFlag = reader.NextBit();
				reader.NextBits(34); // reserved_zero_34bits
			} else {
				Precondition.Evaluate(reader.NextBits(43) == 0, "");
			}

			// Profiles 1 to 5, by idc or by compatibility flag, carry inbld_flag in this bit
			// position.
			if ((general.ProfileIdc >= 1 && general.ProfileIdc <= 5) || general.ProfileCompatibilityFlag[1] || general.ProfileCompatibilityFlag[2] ||
				general.ProfileCompatibilityFlag[3] || general.ProfileCompatibilityFlag[4] || general.ProfileCompatibilityFlag[5]) {
				general.InbldFlag = reader.NextBit(); // inbld_flag
			} else {
				reader.NextBit(); // reserved_zero_bit
			}

			general.LevelIdc = reader.NextBits(8);
			long i = 0;
			// The arrays hold one entry per sub-layer below the highest. With
			// maxNumSubLayersMinus1 0 they are empty and the loops below do nothing.
			profileTier.SubLayerH265Profile = new H265ProfileGeneral[maxNumSubLayersMinus1];
			profileTier.SubLayerProfilePresentFlag = new bool[maxNumSubLayersMinus1];
			profileTier.SubLayerLevelPresentFlag = new bool[maxNumSubLayersMinus1];
			for (i = 0; i < maxNumSubLayersMinus1; i++) {
				profileTier.SubLayerProfilePresentFlag[i] = reader.NextBit();
				profileTier.SubLayerLevelPresentFlag[i] = reader.NextBit();
			}

			// Pads the sub-layer flag pairs to eight entries. For example, maxNumSubLayersMinus1 2
			// reads indexes 2..7, which is 12 bits, making 16 bits with the 4 flag bits.
			if (maxNumSubLayersMinus1 > 0) {
				for (i = maxNumSubLayersMinus1; i < 8; i++) {
					reader.NextBits(2);
				}
			}

			for (i = 0; i < maxNumSubLayersMinus1; i++) {
				var sub = profileTier.SubLayerH265Profile[i] = new H265ProfileGeneral();
				if (profileTier.SubLayerProfilePresentFlag[i]) {
					sub.ProfileSpace = reader.NextBits(2);
					sub.TierFlag = reader.NextBit();
					sub.ProfileIdc = reader.NextBits(5);
					for (int j = 0; j < 32; j++) {
						sub.ProfileCompatibilityFlag[j] = reader.NextBit();
					}

					sub.ProgressiveSourceFlag = reader.NextBit();
					sub.InterlacedSourceFlag = reader.NextBit();
					sub.NonPackedConstraintFlag = reader.NextBit();
					sub.FrameOnlyConstraintflag = reader.NextBit();
					// The sub-layer constraint bits and the bit after them are read as one 44-bit
					// value that must be zero.
					Precondition.Evaluate(reader.NextBits(44) == 0, "");
				}

				if (profileTier.SubLayerLevelPresentFlag[i]) {
					sub.LevelIdc = reader.NextBits(8);
				}
			}
		}

		/// <summary>
		/// Returns null when no SPS was found in the input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public H265Metrics GetMetrics() {
			return _metrics;
		}

		/// <summary>
		/// Reads an unsigned Exp-Golomb code. Zero bits are counted up to the terminating 1 (capped
		/// at 32), then that many bits are read, the leading 1 is restored and 1 is subtracted.
		/// Example: 00101 gives two zeros, then bits 01 = 1, 1 | 4 = 5, minus 1 = 4. A single 1 bit
		/// gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private long DecodeExpGolomb() {
			int zeroBitsCount = 0;
			long value = 0;
			while (!_reader.NextBit() && zeroBitsCount < 32) {
				zeroBitsCount++;
			}

			if (zeroBitsCount > 0) {
				value = _reader.NextBits(zeroBitsCount);
				value |= (1 << zeroBitsCount);
				value--;
			}

			return value;
		}

		/// <summary>
		/// Same codeNum as DecodeExpGolomb, mapped to a signed value: odd k becomes (k + 1) / 2 and
		/// even k becomes -k / 2. For example, 4 gives -2 and 3 gives 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private long DecodeExpGolombSigned() {
			int zeroBitsCount = 0;
			long value = 0;
			while (!_reader.NextBit() && zeroBitsCount < 32) {
				zeroBitsCount++;
			}

			if (zeroBitsCount > 0) {
				value = _reader.NextBits(zeroBitsCount);
				value |= (1 << zeroBitsCount);
				value--;
				if ((value % 2) != 0) {
					value = (value + 1) / 2;
				} else {
					value = (value / 2) * -1;
				}
			}

			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OffsetBuffer<byte> NalToRbsp(OffsetBuffer<byte> nal, bool skipForce2Bytes = true) {
			var reader = new BitStreamReader(nal.ToMemoryStream());
			if (skipForce2Bytes) {
				reader.NextBits(16);
			}

			int j = 0;
			int c = nal.Count;
			var rbsp = new byte[nal.Count];
			for (int i = skipForce2Bytes ? 2 : 0; i < c; i++) {
				// The next 24 bits are checked for 00 00 03 with at least one byte after the 03.
				// When they match, the two zeros are kept and the 03 is discarded, and i advances
				// by three in total. Example: 00 00 03 01 becomes 00 00 01.
				if (i + 3 < c && reader.ShowBits(24) == 0x00000003) {
					rbsp[j++] = (byte)reader.NextBits(8);
					rbsp[j++] = (byte)reader.NextBits(8);
					i += 2;
					var _emulation_prevention_three_byte = reader.NextBits(8);
					continue;
				}

				rbsp[j++] = (byte)reader.NextBits(8);
			}

			return new OffsetBuffer<byte>(rbsp, 0, j);
		}

		/// <summary>
		/// Returns where a start code begins: offset 0 for a 00 00 01 at the very start, otherwise
		/// the leading zero of a 00 00 00 01. Returns -1 when neither is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindFirstStartCode(byte[] buffer, int _bufferSize) {
			for (int i = 0; i < _bufferSize - 3; ++i) {
				// This test detects 0x00 0x00 0x01
				if (buffer[i] == 0 && buffer[i + 1] == 0 && buffer[i + 2] == 1) {
					// check preceding byte
					if (i > 0) {
						// only a four-byte start code with a preceding zero byte counts
						if (buffer[i - 1] == 0) {
							return (i - 1);
						}
					}
					else {
						// there is no preceding byte, i==0
						return i;
					}
				}
			}

			return -1;
		}
	}
}
