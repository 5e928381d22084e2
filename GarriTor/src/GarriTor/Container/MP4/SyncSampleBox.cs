/*
 * Lists sample numbers as the stss box, stored as a 4-byte count and 4 bytes per number.
 * FindNearestSample and Contains answer lookups against that list, and WriteBox writes it back in
 * list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SyncSampleBox : FullBox
    {
		public List<uint> SampleNumbers;
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SyncSampleBox(Box box)
            : base(box)
        {
            SampleNumbers = new List<uint>();
            ReadDebugData();
            var entryCount = streamReader.ReadUnsignedInt32();
            for (uint i = 0; i < entryCount; i++){
				SampleNumbers.Add(streamReader.ReadUnsignedInt32());
			}
            VerifyDebugData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SyncSampleBox(byte Version)
            : base( BoxType.stss, Version, 0 )
        {
            SampleNumbers = new List<uint>();
		}
        #endregion
        public override long ContentSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				// 4-byte count plus 4 per number, so 3 numbers give 16.
				return 4 + SampleNumbers.Count * 4;
			}
		}

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long FindNearestSample(uint sampleNumber)
        {
            if (SampleNumbers.Count == 0){
				return -1L;
			}
            var i = 0;
            for (var count = SampleNumbers.Count; i < count; i++){
				if (SampleNumbers[i] > sampleNumber){
					if (i != 0){
						return SampleNumbers[i - 1];
					}
                    return -1L;
				}
			}
            // Reached when no entry exceeds sampleNumber. At that point i equals Count, so the
            // final entry is returned.
            return SampleNumbers[i - 1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(uint sampleNumber)
        {
            // A linear search over the whole list.
            return SampleNumbers.Contains(sampleNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)SampleNumbers.LongCount());
            foreach (var num in SampleNumbers){
				streamWriter.WriteUnsignedInt32(num);
			}
		}
		#endregion
	}
}
