/*
 * Holds the byte size of each sample of a track as the stsz box. A nonzero SampleSize means every
 * sample has that size and no table is stored, while zero means EntrySize lists one size per
 * sample. The reading constructor, ContentSize, WriteBox and GetSampleSize all branch on that same
 * test. GetOffsetInChunk adds up GetSampleSize results to find where a sample starts inside its
 * chunk.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SampleSizeBox : FullBox
    {
		public List<uint> EntrySize;
		public uint SampleCount;
		public uint SampleSize;
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleSizeBox(Box box)
            : base(box)
        {
            EntrySize = new List<uint>();
            ReadDebugData();
            SampleSize = streamReader.ReadUnsignedInt32();
            SampleCount = streamReader.ReadUnsignedInt32();
            // The table exists only when SampleSize is 0, holding SampleCount entries of 4 bytes
            // each.
            if (SampleSize == 0){
				for (int i = 0; i < (long) SampleCount; i++){
					EntrySize.Add(streamReader.ReadUnsignedInt32());
				}
			}
            VerifyDebugData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleSizeBox(byte Version)
            : base( BoxType.stsz, Version, 0 )
        {
			EntrySize = new List<uint>();
		}
        #endregion

        public override long ContentSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				// 8 bytes for SampleSize and SampleCount plus 4 per table entry, so 10 entries
				// give 48. The entries are counted from EntrySize, not from SampleCount.
				return 8 + (SampleSize == 0 ? EntrySize.Count * 4 : 0);
			}
		}

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32(SampleSize);
            streamWriter.WriteUnsignedInt32(SampleCount);
			if (SampleSize == 0){
				streamWriter.WriteUnsignedInt32Buffer(EntrySize.ToArray());
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSample(uint size)
        {
            SampleCount++;
            EntrySize.Add(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetSampleSize(ulong sampleNumber)
        {
            if (SampleSize == 0){
				return EntrySize[(int) sampleNumber];
			}
            return SampleSize;
        }

        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetOffsetInChunk(ulong SampleNumber, uint Offset)
        {
            uint OffsetInSample = 0;
			for (uint SampleInChunk = 1; SampleInChunk < Offset + 1; SampleInChunk++){
				OffsetInSample += GetSampleSize(SampleNumber - SampleInChunk);
			}
			return OffsetInSample;
		}
	}
}
