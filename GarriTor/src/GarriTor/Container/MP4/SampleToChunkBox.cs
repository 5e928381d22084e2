/*
 * Maps samples to chunks as the stsc box. Each SampleToChunkEntry starts a run of chunks at
 * FirstChunk, each holding SamplesPerChunk samples, and the run lasts until the next entry's
 * FirstChunk. Entries are read and written as 12-byte triples after a 4-byte count. AddChunk
 * appends one entry per chunk while building. GetChunk walks the runs to turn a zero-based sample
 * index into a zero-based chunk index and the sample's position within that chunk.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4 {
	public class SampleToChunkBox : FullBox
    {
		public List<SampleToChunkEntry> SampleToChunkEntries;
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleToChunkBox(Box box)
            : base(box)
        {
            SampleToChunkEntries = new List<SampleToChunkEntry>();
            ReadDebugData();
            var num = streamReader.ReadUnsignedInt32();
            for (var i = 0; i < (long)num; i++){
				var sampleToChunkEntry = new SampleToChunkEntry {
					FirstChunk = streamReader.ReadUnsignedInt32(),
					SamplesPerChunk = streamReader.ReadUnsignedInt32(),
					SampleDescriptionIndex = streamReader.ReadUnsignedInt32()
				};
				SampleToChunkEntries.Add(sampleToChunkEntry);
			}
            VerifyDebugData();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleToChunkBox(byte Version)
            : base( BoxType.stsc, Version, 0 )
        {
            SampleToChunkEntries = new List<SampleToChunkEntry>();
		}
        #endregion

        public override long ContentSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				// 4 bytes for the count plus 12 per entry, so three entries give 40.
				return 4 + SampleToChunkEntries.Count * 12;
			}
		}

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)SampleToChunkEntries.LongCount());
            foreach (var entry in SampleToChunkEntries){
				streamWriter.WriteUnsignedInt32(entry.FirstChunk);
				streamWriter.WriteUnsignedInt32(entry.SamplesPerChunk);
				streamWriter.WriteUnsignedInt32(entry.SampleDescriptionIndex);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChunk(uint SampleCount, uint descIndex)
        {
            if (SampleCount == 0){
				return;
			}
			var last = SampleToChunkEntries.LastOrDefault();
			var sampleToChunkEntry = new SampleToChunkEntry {
				FirstChunk = last == null ? 1u : last.FirstChunk + last.ChunksAdded,
				SamplesPerChunk = SampleCount,
				SampleDescriptionIndex = descIndex
			};
			sampleToChunkEntry.ChunksAdded++;
			SampleToChunkEntries.Add(sampleToChunkEntry);
		}

        #endregion
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleToChunkPoint GetChunk(ulong SampleNumber)
        {
            var result = new SampleToChunkPoint();
			// With one entry every chunk holds the same number of samples, so a division is
			// enough: sample 7 with 3 per chunk gives chunk 2, offset 1.
			if (SampleToChunkEntries.Count == 1) {
                if (SampleToChunkEntries[0].SamplesPerChunk == 1){
					result.Chunk = SampleNumber;
					result.SampleOffset = 0;
					result.SamplesPerChunk = 1;
					result.SampleDescriptionIndex = SampleToChunkEntries[0].SampleDescriptionIndex;
				} else {
					result.Chunk = SampleNumber / SampleToChunkEntries[0].SamplesPerChunk;
					result.SampleOffset = (uint)(SampleNumber % SampleToChunkEntries[0].SamplesPerChunk);
					result.SamplesPerChunk = SampleToChunkEntries[0].SamplesPerChunk;
					result.SampleDescriptionIndex = SampleToChunkEntries[0].SampleDescriptionIndex;
				}
				return result;
			}
            ulong SampleCounter = 0;
            ulong ChunkCounter = 0;
            // SampleCounter and ChunkCounter total the samples and chunks in the runs already
            // passed.
            for(var i = 0; i <= SampleToChunkEntries.Count - 1; i++){
                var entry = SampleToChunkEntries[i];

                //special case: last chink extends to infinity and to the past
                if (i == SampleToChunkEntries.Count - 1){
					// FirstChunk is one-based, hence the - 1. With entries (1,2) and (3,5), sample
					// 6 is 2 samples past the first run, giving chunk 3 + 0 - 1 = 2 and offset 2.
					var FindInSampleNumber = SampleNumber - SampleCounter;

					result.Chunk = entry.FirstChunk + FindInSampleNumber / entry.SamplesPerChunk - 1UL;
					result.SampleDescriptionIndex = entry.SampleDescriptionIndex;
					result.SamplesPerChunk = entry.SamplesPerChunk;
					result.SampleOffset = (uint)(FindInSampleNumber % entry.SamplesPerChunk);
					return result;
				}
				// The last entry has already returned above, so entry i + 1 always exists here.
				// The run spans the gap between the two FirstChunk values.
				var ChunkLength = (uint)((i < SampleToChunkEntries.Count - 1) ? (SampleToChunkEntries[i + 1].FirstChunk - entry.FirstChunk) : 1);
				var ChunksLengthInSamples = ChunkLength * entry.SamplesPerChunk;
				// The sample lies in this run. With entries (1,2) and (3,5) the first run covers
				// samples 0 to 3, so sample 3 gives chunk 1, offset 1.
				if (SampleCounter + ChunksLengthInSamples > SampleNumber){
					var FindInSampleNumber = SampleNumber - SampleCounter;
					ulong EntrySampleOffset = FindInSampleNumber / entry.SamplesPerChunk;
					ulong Offset = FindInSampleNumber % entry.SamplesPerChunk;

					result.Chunk = ChunkCounter + EntrySampleOffset;
					result.SampleDescriptionIndex = entry.SampleDescriptionIndex;
					result.SamplesPerChunk = entry.SamplesPerChunk;
					result.SampleOffset = (uint)Offset;
					return result;
				}
				SampleCounter += ChunksLengthInSamples;
				ChunkCounter += ChunkLength;
			}
            return result;
		}
		#endregion
	}
}
