/*
 * Reads and writes the sync-layer configuration stored under the SLConfigDescrTag descriptor tag.
 * The parsing constructor reads a Predefined byte first. Values 1 and 2 fill every flag and length
 * from fixed presets. Value 0 reads an explicit flag byte, two resolutions, four length bytes and
 * a packed 16-bit word. The duration fields and start timestamps follow only when their flags call
 * for them. WriteDescriptor writes the Predefined 0 layout in the same order, or just the
 * Predefined byte for any other value, then hands its buffer to hostWriter and to the base class.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SLConfigDescriptor : BaseDescriptor
    {
		public ushort AccessUnitDuration;
        public byte AULength;
        public byte AUSeqNumLength;
        public ushort CompositionUnitDuration;
        public byte DegradationPriorityLength;

        /// <summary>
        /// DurationFlag gates the TimeScale and duration fields. UseTimeStampsFlag, when false,
        /// gates the start timestamps. Both are read and written in that order after the packed
        /// length word.
        /// </summary>
        public bool DurationFlag;
        public bool hasRandomAccessUnitsOnlyFlag;
        public byte InstantBitRateLength;
        public byte OCRLength;
        public uint OCRResolution;
        public byte PacketSeqNumLength;
        /// <summary>
        /// Selects the layout: 0 means every field is read explicitly, while 1 and 2 are presets
        /// that need no further bytes for flags and lengths.
        /// </summary>
        public byte Predefined;
        public uint StartCompositionTimeStamp;
        public uint StartDecodingTimeStamp;
        public uint TimeScale;
        public byte TimeStampLength;
        public uint TimeStampResolution;
        public bool UseAccessUnitEndFlag;
        public bool UseAccessUnitStartFlag;
        public bool UseIdleFlag;
        public bool UsePaddingFlag;
        public bool UseRandomAccesssPointFlag;
        public bool UseTimeStampsFlag;
        #region Constructors

        /// <summary>
        /// Default for building a descriptor: preset 2 with timestamps in use, so WriteDescriptor
        /// emits only the Predefined byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SLConfigDescriptor()
            : base(DescriptorTag.SLConfigDescrTag )
        {
            Predefined = 2;
			UseTimeStampsFlag = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SLConfigDescriptor(BaseDescriptor bd)
            : base( bd )
        {
            // These defaults are set before reading. For a Predefined value other than 0, 1 or 2
            // no block below runs, UseTimeStampsFlag stays true and DurationFlag stays false, so
            // nothing more is consumed.
            Predefined = 2;
			UseTimeStampsFlag = true;
			Predefined = sr.ReadByte();
            // Preset 2 returns without reading more: timestamps are on, and every length and
            // resolution is zero.
            if (Predefined == 2){
				UseAccessUnitStartFlag = false;
				UseAccessUnitEndFlag = false;
				UseRandomAccesssPointFlag = false;
				hasRandomAccessUnitsOnlyFlag = false;
				UsePaddingFlag = false;
				UseTimeStampsFlag = true;
				UseIdleFlag = false;
				DurationFlag = false;
				TimeStampResolution = 0u;
				OCRResolution = 0u;
				TimeStampLength = 0;
				OCRLength = 0;
				AULength = 0;
				InstantBitRateLength = 0;
				DegradationPriorityLength = 0;
				AUSeqNumLength = 0;
				PacketSeqNumLength = 0;
				return;
			}
            // Preset 1 turns timestamps off with a 32-bit length and a resolution of 1000. It
            // returns before the timestamp block, so no start timestamps are read for it.
            if (Predefined == 1){
				UseAccessUnitStartFlag = false;
				UseAccessUnitEndFlag = false;
				UseRandomAccesssPointFlag = false;
				hasRandomAccessUnitsOnlyFlag = false;
				UsePaddingFlag = false;
				UseTimeStampsFlag = false;
				UseIdleFlag = false;
				DurationFlag = false;
				TimeStampResolution = 1000u;
				OCRResolution = 0u;
				TimeStampLength = 32;
				OCRLength = 0;
				AULength = 0;
				InstantBitRateLength = 0;
				DegradationPriorityLength = 0;
				AUSeqNumLength = 0;
				PacketSeqNumLength = 0;
				return;
			}
            if (Predefined == 0){
				// The bit numbers given to Utility.IsBitSet match those given to Utility.SetBit in
				// WriteDescriptor, so each flag lands back in the same position when written.
				var flag = sr.ReadByte();
				UseAccessUnitStartFlag = Utility.IsBitSet( flag, 7 );
				UseAccessUnitEndFlag = Utility.IsBitSet( flag, 6 );
				UseRandomAccesssPointFlag = Utility.IsBitSet( flag, 5 );
				hasRandomAccessUnitsOnlyFlag = Utility.IsBitSet( flag, 4 );
				UsePaddingFlag = Utility.IsBitSet( flag, 3 );
				UseTimeStampsFlag = Utility.IsBitSet( flag, 2 );
				UseIdleFlag = Utility.IsBitSet( flag, 1 );
				DurationFlag = Utility.IsBitSet( flag, 0 );
				TimeStampResolution = sr.ReadUnsignedInt32();
				OCRResolution = sr.ReadUnsignedInt32();
				TimeStampLength = sr.ReadByte();
				OCRLength = sr.ReadByte();
				AULength = sr.ReadByte();
				InstantBitRateLength = sr.ReadByte();
				// The word packs three lengths: the top 4 bits are DegradationPriorityLength, bits
				// 7 to 11 are AUSeqNumLength and bits 2 to 6 are PacketSeqNumLength. The low two
				// bits are dropped. For example, 4751 yields 1, 5 and 3.
				var num = sr.ReadUShort();
				DegradationPriorityLength = (byte)(num >> 12);
				AUSeqNumLength = (byte)((num >> 7) & 31);
				PacketSeqNumLength = (byte)((num >> 2) & 31);
			}
            // Only an explicit layout can set DurationFlag, since both presets return earlier with
            // it false.
            if (DurationFlag){
				TimeScale = sr.ReadUnsignedInt32();
				AccessUnitDuration = sr.ReadUShort();
				CompositionUnitDuration = sr.ReadUShort();
			}
            // Timestamps are off here only for Predefined 0. With a 32-bit length both start
            // values are read as whole uints.
            if (!UseTimeStampsFlag){
				if (TimeStampLength == 32){
					StartDecodingTimeStamp = sr.ReadUnsignedInt32();
					StartCompositionTimeStamp = sr.ReadUnsignedInt32();
				} else{
					// bits are available, but we ignore them
					var num2 = (int) (Size - LocalReaderBytesRead);
					sr.ReadByteBuffer( num2 );
				}
			}
            return;
		}
        #endregion

        #region Methods

        /// <summary>
        /// The body is built in a fresh MP4StreamWriter. After hostWriter.WriteTo receives it,
        /// base.WriteDescriptor is called with that same writer, and its result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            var mp4StreamWriter = new MP4StreamWriter();
            mp4StreamWriter.WriteByte(Predefined);
            // For Predefined 1 or 2 only the preset byte is written, and the constructor rebuilds
            // every field from it.
            if (Predefined == 0){
				byte b = 0;
				Utility.SetBit(ref b, 7, UseAccessUnitStartFlag);
				Utility.SetBit(ref b, 6, UseAccessUnitEndFlag);
				Utility.SetBit(ref b, 5, UseRandomAccesssPointFlag);
				Utility.SetBit(ref b, 4, hasRandomAccessUnitsOnlyFlag);
				Utility.SetBit(ref b, 3, UsePaddingFlag);
				Utility.SetBit(ref b, 2, UseTimeStampsFlag);
				Utility.SetBit(ref b, 1, UseIdleFlag);
				Utility.SetBit(ref b, 0, DurationFlag);
				mp4StreamWriter.WriteByte(b);
				mp4StreamWriter.WriteUnsignedInt32(TimeStampResolution);
				mp4StreamWriter.WriteUnsignedInt32(OCRResolution);
				mp4StreamWriter.WriteByte(TimeStampLength);
				mp4StreamWriter.WriteByte(OCRLength);
				mp4StreamWriter.WriteByte(AULength);
				mp4StreamWriter.WriteByte(InstantBitRateLength);
				ushort value = 0;
				// This is the packing the constructor unpacks. The ushort cast keeps only the low
				// 4 bits of DegradationPriorityLength, the other two lengths are masked to 5 bits,
				// and value |= 3 sets the two low bits. Lengths 1, 5 and 3 give 4096 + 640 + 12 +
				// 3 = 4751.
				value |= (ushort)(((byte) DegradationPriorityLength) << 12);
				value |= (ushort)((((byte) AUSeqNumLength) & 31u) << 7);
				value |= (ushort)((((byte) PacketSeqNumLength) & 31u) << 2);
				value |= 3;
				mp4StreamWriter.WriteUShort(value);
				if (DurationFlag){
					mp4StreamWriter.WriteUnsignedInt32(TimeScale);
					mp4StreamWriter.WriteUShort(AccessUnitDuration);
					mp4StreamWriter.WriteUShort(CompositionUnitDuration);
				}
                if (!UseTimeStampsFlag){
					if (TimeStampLength == 32){
						mp4StreamWriter.WriteUnsignedInt32(StartDecodingTimeStamp);
						mp4StreamWriter.WriteUnsignedInt32(StartCompositionTimeStamp);
					} else{
						// With timestamps off and a length other than 32, TimeStampLength >> 3
						// zero bytes are written; for example, 16 gives 2 bytes.
						mp4StreamWriter.FillBytes(TimeStampLength >> 3, 0);
					}
				}
			}
			hostWriter.WriteTo( mp4StreamWriter );
            return base.WriteDescriptor( mp4StreamWriter );
		}
        #endregion
    }
}
