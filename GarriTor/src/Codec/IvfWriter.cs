using System;

namespace Codec {
	internal sealed class IvfWriter {
		internal CodecRegistry2 Header = new CodecRegistry2();
		internal ExceptionFactory Index = new ExceptionFactory();
		internal FrameStateBase Footer = new FrameStateBase();
		internal String FourCc;
		internal ResultCode Config;
		internal UInt32 signature = 808996950;
		internal Byte[] Payload;
		internal Int64 Timestamp;
		internal Int32 FrameCount;
		internal static TrigHelper[] TagTable;
		internal static EncoderOptions DefaultSettings;
		public static CodecRegistry2 Registry;
		internal static TrigHelper[] SecondaryTagTable;
		public static CodecRegistry2 EmptyMap;
		public static StateInitializer[] Blocks;
		public IvfWriter() {
		}
		static IvfWriter() {
			// Ids are neither contiguous nor sorted (15 comes before 14), so a tag's array
			// position is not its id. The last entry, id -1 with no handler, ends the table.
			var tags = new TrigHelper[22];
			tags[0] = new TrigHelper(0, new ControlHandler(RateController.ComputeBlock4x4));
			tags[1] = new TrigHelper(1, new ControlHandler(RateController.GetMinimumQuality));
			tags[2] = new TrigHelper(2, new ControlHandler(RateController.ResetState));
			tags[3] = new TrigHelper(5, new ControlHandler(RateController.UpdateQuality));
			tags[4] = new TrigHelper(6, new ControlHandler(RateController.AdjustParameters));
			tags[5] = new TrigHelper(7, new ControlHandler(RateController.UpdateAverages));
			tags[6] = new TrigHelper(8, new ControlHandler(RateController.SetFrameLevel));
			tags[7] = new TrigHelper(9, new ControlHandler(RateController.ComputeLevel));
			tags[8] = new TrigHelper(11, new ControlHandler(RateController.ApplyLevelTables));
			tags[9] = new TrigHelper(12, new ControlHandler(RateController.FillBlockCoefficients));
			tags[10] = new TrigHelper(13, new ControlHandler(RateController.FillBlockCoefficients));
			tags[11] = new TrigHelper(15, new ControlHandler(RateController.FillBlockCoefficients));
			tags[12] = new TrigHelper(14, new ControlHandler(RateController.FillBlockCoefficients));
			tags[13] = new TrigHelper(16, new ControlHandler(RateController.FillBlockCoefficients));
			tags[14] = new TrigHelper(17, new ControlHandler(RateController.FillBlockCoefficients));
			tags[15] = new TrigHelper(18, new ControlHandler(RateController.FillBlockCoefficients));
			tags[16] = new TrigHelper(19, new ControlHandler(RateController.ComputeCost));
			tags[17] = new TrigHelper(20, new ControlHandler(RateController.ComputeCost));
			tags[18] = new TrigHelper(21, new ControlHandler(RateController.FillBlockCoefficients));
			tags[19] = new TrigHelper(22, new ControlHandler(RateController.FillBlockCoefficients));
			tags[20] = new TrigHelper(23, new ControlHandler(RateController.FillBlockCoefficients));
			tags[21] = new TrigHelper(-1, null);
			TagTable = tags;
			DefaultSettings = new EncoderOptions();
			// Order matters here. TagTable and DefaultSettings must exist before this line,
			// because the CodecRegistry2 constructor copies TagTable and stores DefaultSettings;
			// built earlier, it would pick up nulls.
			Registry = new CodecRegistry2();
			var secondaryTags = new TrigHelper[2];
			secondaryTags[0] = new TrigHelper(0, new ControlHandler(RateController.UpdateBufferState));
			secondaryTags[1] = new TrigHelper(-1, null);
			SecondaryTagTable = secondaryTags;
			EmptyMap = new CodecRegistry2();
			var blocks = new StateInitializer[1];
			blocks[0] = new StateInitializer();
			Blocks = blocks;
		}
		internal void WriteFileHeader(VideoSettings settings, UInt32 frameCount, Byte[] buffer, ref Int32 offset) {
			var header = new Byte[32];
			// Only one-pass or final-pass encodes get a file header; other passes return without
			// writing or moving offset.
			if(settings.Pass != EncodingPass.OnePass && settings.Pass != EncodingPass.LastPass) {
				return;
			}
			header[0] = 68;
			header[1] = 75;
			header[2] = 73;
			header[3] = 70;
			ByteWriter.WriteUInt16(header, 4, 0);
			ByteWriter.WriteUInt16(header, 6, 32);
			// signature goes at byte 8, after the version (0) and the header length (32).
			ByteWriter.WriteUInt32(header, 8, signature);
			ByteWriter.WriteUInt16(header, 12, settings.Width);
			ByteWriter.WriteUInt16(header, 14, settings.Height);
			// Denominator is written before numerator, so the 1/30 default time base stores 30 and
			// then 1.
			ByteWriter.WriteUInt32(header, 16, settings.TimeBase.Denominator);
			ByteWriter.WriteUInt32(header, 20, settings.TimeBase.Numerator);
			ByteWriter.WriteUInt32(header, 24, frameCount);
			ByteWriter.WriteUInt32(header, 28, 0);
			// buffer must have 32 free bytes from offset.
			ArrayUtil.Copy<Array, Array>(header, 0, buffer, offset, 32, 48, 'D');
			offset = offset + 32;
		}
		internal static void WriteFrameHeader(PowerCalculator packet, Byte[] buffer, ref Int32 offset) {
			var header = new Byte[12];
			// Only packets whose Shape is 0 get a frame header; any other packet leaves buffer and
			// offset unchanged.
			if((int)packet.Shape != 0) {
				return;
			}
			Int64 pts = packet.Context.Frame.Pts;
			ByteWriter.WriteUInt32(header, 0, (UInt32)packet.Context.Frame.Sizes[0]);
			// The 64-bit pts is split low word first: pts 0x100000002 writes 2, then 1.
			ByteWriter.WriteUInt32(header, 4, (UInt32)(pts & 4294967295));
			ByteWriter.WriteUInt32(header, 8, (UInt32)(pts >> 32));
			ArrayUtil.Copy<Array, Array>(header, 0, buffer, offset, 12, 673, '˕');
			offset = offset + 12;
		}
		public static void BuildSegmentMap(Encoder encoder) {
			var blurBackward = 0;
			var blurForward = 0;
			var blurCount = 0;
			var strength = encoder.Config.FilterStrength;
			var filterType = encoder.Config.FilterType;
			var maxFrames = encoder.MaxFilterFrames;
			var depth = encoder.Config.LookaheadDepth;
			// Lookahead is a ring of depth slots, so a negative distance wraps. Depth 8, current 2
			// and oldest 5 give backward 5 and forward 2.
			var backward = encoder.CurrentIndex - encoder.OldestIndex;
			if(backward < 0) {
				backward += depth;
			}
			var forward = depth - (backward + 1);
			// Type 1 blurs past frames only, type 2 future frames only, and any other value a
			// symmetric window.
			switch(filterType) {
			case 1:
				blurBackward = backward;
				if(blurBackward >= maxFrames) {
					blurBackward = maxFrames - 1;
				}
				blurCount = blurBackward + 1;
				break;
			case 2:
				blurForward = forward;
				if(blurForward >= maxFrames) {
					blurForward = maxFrames - 1;
				}
				blurCount = blurForward + 1;
				break;
			default:
				blurForward = forward;
				blurBackward = backward;
				if(blurForward > blurBackward) {
					blurForward = blurBackward;
				}
				if(blurBackward > blurForward) {
					blurBackward = blurForward;
				}
				// These caps keep blurCount within maxFrames. With maxFrames 4 and both sides at
				// 3, forward becomes 1 and backward 2, so the count is 4.
				if(blurForward > (maxFrames - 1) / 2) {
					blurForward = (maxFrames - 1) / 2;
				}
				if(blurBackward > maxFrames / 2) {
					blurBackward = maxFrames / 2;
				}
				blurCount = blurBackward + blurForward + 1;
				break;
			}
			// start is the newest frame in the window, and the loop walks back from it, so slot 0
			// ends up holding the oldest frame.
			var start = (encoder.CurrentIndex + blurForward) % depth;
			// Reallocated on every call; slots at or beyond blurCount keep fresh empty EventHub
			// objects.
			encoder.FilterFrames = new EventHub[maxFrames];
			for(var slot = 0; slot < maxFrames; slot++) {
				encoder.FilterFrames[slot] = new EventHub();
			}
			for(var frame = 0; frame < blurCount; frame++) {
				var position = start - frame;
				if(position < 0) {
					position += depth;
				}
				encoder.FilterFrames[blurCount - 1 - frame] = encoder.Lookahead[position].Image;
			}
			RateController.ResetContext(ref encoder, blurCount, blurBackward, strength);
		}
	}
}
