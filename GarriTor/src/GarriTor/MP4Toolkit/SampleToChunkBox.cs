using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Provides access to SampleToChunkBoxEntry objects, which map a sample or a sample stream to a chunk and which may be used to provide a chunk's MPEG-4 decoder configuration
    /// </summary>
    public class SampleToChunkEntry
    {
        /// <summary>
        /// The first chunk is added to the map
        /// </summary>
        public UInt32 FirstChunk;
        /// <summary>
        /// The number of samples to that have been added to the chunk
        /// </summary>
        public UInt32 SamplesPerChunk;
        /// <summary>
        /// The number of chunks that have been added to the map
        /// </summary>
        public UInt32 ChunksAdded;
        /// <summary>
        /// The index of the SampleDescription box that maps to the chunk sample
        /// </summary>
        public UInt32 SampleDescriptionIndex = 1;
    }
    /// <summary>
    /// The location of a sample: its chunk and its position within that chunk
    /// </summary>
    public class SampleToChunkPoint
    {
        /// <summary>
        /// The chunk that holds the sample
        /// </summary>
        public UInt64 Chunk;
        /// <summary>
        /// The index of the SampleDescription box that maps to the chunk
        /// </summary>
        public UInt32 SampleDescriptionIndex;
        /// <summary>
        /// The number of samples in the chunk
        /// </summary>
        public UInt32 SamplesPerChunk;
        /// <summary>
        /// The position of the sample within the chunk
        /// </summary>
        public UInt32 SampleOffset;
    }
    /// <summary>
    /// The SampleToChunkBox class is used to retrieve the decoder configuration for the audio and video tracks
    /// </summary>
    public class SampleToChunkBox : FullBox
    {
        /// <summary>
        /// This method contains a list of SampleToChunkEntries objects, which map samples to chunks
        /// </summary>
        public List<SampleToChunkEntry> SampleToChunkEntries = new List<SampleToChunkEntry>();
        /// <summary>
        /// This constructor reads a byte stream at a specified position and populates the corresponding SampleToChunkBox object
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SampleToChunkBox(Box box)
            : base(box)
        {
            ReadDebugData();
            uint entryCount = reader.ReadUint();
            for (int i = 0; i < entryCount; i++)
            {
                SampleToChunkEntry ent = new SampleToChunkEntry();
                ent.FirstChunk = reader.ReadUint();
                ent.SamplesPerChunk = reader.ReadUint();
                ent.SampleDescriptionIndex = reader.ReadUint();
                SampleToChunkEntries.Add(ent);
            }
            VerifyDebugData();
        }
        /// <summary>
        /// This constructor creates an empty SampleToChunkBox object
        /// </summary>
        /// <param name="Version">Version of the SampleToChunkBox object</param>
        public SampleToChunkBox(byte Version)
            : base(BoxType.stsc, Version, 0)
        {
        }

        /// <summary>
        /// This method is used by the WriteBox() method to write the data stored in the SampleToChunkBox to an output file.    
        /// </summary>
        /// <param name="hostWriter">The output stream</param>
        /// <returns>The written SampleSizeBox object to the outputstream</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            writer.WriteUint((uint)SampleToChunkEntries.LongCount());
            foreach (SampleToChunkEntry ent in SampleToChunkEntries)
            {
                writer.WriteUint(ent.FirstChunk);
                writer.WriteUint(ent.SamplesPerChunk);
                writer.WriteUint(ent.SampleDescriptionIndex);
            }
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
        /// <summary>
        /// This method adds a chunk to a media track
        /// </summary>
        /// <param name="SampleCount">Number of samples in the chunk</param>
        /// <param name="descIndex">Sample description entry of the chunk</param>
        public void AddChunk(uint SampleCount, uint descIndex)
        {
            SampleToChunkEntry newEntry;

            if (SampleCount == 0)
                return;
            SampleToChunkEntry last = SampleToChunkEntries.LastOrDefault();
            newEntry = new SampleToChunkEntry();
            newEntry.FirstChunk = last == null ? 1u : last.FirstChunk + last.ChunksAdded;
            newEntry.SamplesPerChunk = SampleCount;
            newEntry.SampleDescriptionIndex = descIndex;
            newEntry.ChunksAdded++;
            SampleToChunkEntries.Add(newEntry);
        }
        /// <summary>
        /// This method returns the chunk for a sample location
        /// </summary>
        /// <param name="SampleNumber">a sample number to locate</param>
        /// <returns>chunk of the sample</returns>
        public SampleToChunkPoint GetChunk(ulong SampleNumber)
        {
            SampleToChunkPoint s = new SampleToChunkPoint();
            // possible optimization
            if (SampleToChunkEntries.Count == 1)
            {
                if (SampleToChunkEntries[0].SamplesPerChunk == 1)
                {
                    s.Chunk = SampleNumber;
                    s.SampleOffset = 0;
                    s.SamplesPerChunk = 1;
                }
                else
                {
                    s.Chunk = SampleNumber / SampleToChunkEntries[0].SamplesPerChunk;
                    s.SampleOffset = (uint)(SampleNumber % SampleToChunkEntries[0].SamplesPerChunk);
                    s.SamplesPerChunk = SampleToChunkEntries[0].SamplesPerChunk;
                }
                s.SampleDescriptionIndex = SampleToChunkEntries[0].SampleDescriptionIndex;
                return s;
            }
            ulong samplesSeen = 0;
            ulong chunksSeen = 0;
            for (int i = 0; i < SampleToChunkEntries.Count; i++)
            {
                SampleToChunkEntry ent = SampleToChunkEntries[i];
                if (i == SampleToChunkEntries.Count - 1)
                {
                    ulong cur = SampleNumber - samplesSeen;
                    s.Chunk = ent.FirstChunk + (cur / ent.SamplesPerChunk) - 1;
                    s.SampleDescriptionIndex = ent.SampleDescriptionIndex;
                    s.SamplesPerChunk = ent.SamplesPerChunk;
                    s.SampleOffset = (uint)(cur % ent.SamplesPerChunk);
                    return s;
                }
                uint numChunks;
                if (i == SampleToChunkEntries.Count - 1)
                    numChunks = 1;
                else
                    numChunks = (uint)(SampleToChunkEntries[i + 1].FirstChunk - ent.FirstChunk);
                uint numSamples = numChunks * ent.SamplesPerChunk;
                if (samplesSeen + numSamples > SampleNumber)
                {
                    ulong SampleChunkNumber = SampleNumber - samplesSeen;
                    ulong ChunkNumber = SampleChunkNumber / ent.SamplesPerChunk;
                    ulong ChunkOffset = SampleChunkNumber % ent.SamplesPerChunk;
                    s.Chunk = chunksSeen + ChunkNumber;
                    s.SampleDescriptionIndex = ent.SampleDescriptionIndex;
                    s.SamplesPerChunk = ent.SamplesPerChunk;
                    s.SampleOffset = (uint)ChunkOffset;
                    return s;
                }
                samplesSeen += numSamples;
                chunksSeen += numChunks;
            }
            return s;
        }

        internal sealed class ChunkScanState
        {
            internal int FirstIndex;
            internal int LastIndex;
            internal bool HasGap;
            internal bool IsDense;
            internal bool IsComplete;
            internal bool IsOpen;
            internal double Ratio;
        }
    }
}
