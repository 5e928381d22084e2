/*
 * Groups one track's samples into chunks, writes each chunk to the output and records it in the
 * track's sample tables. WriteSample queues a sample and writes the chunk once iSamplesPerChunk
 * samples are waiting. Finalize writes the remainder, so samples still queued after the last
 * WriteSample are written only if it is called. Both methods lock the queue around WriteChunk.
 */
using GarriTor.Common;
using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class MP4Chunk
    {
        private ulong iChunkOffset = 0;
        private int iSamplesPerChunk = 0;
        private uint iSampleEntryDescriptionIndex = 1;

        /// <summary>
        /// Queued samples; also the lock object.
        /// </summary>
        List<MediaBuffer<byte>> bRespository;
        
        TrackBox tTrack;


        private ulong iOffset;
        public MP4Chunk(TrackBox trak,uint SampleEntryDescriptionIndex,int SamplesPerChunk)
        {
            bRespository = new List<MediaBuffer<byte>>();
            tTrack = trak;
            iSamplesPerChunk = SamplesPerChunk;
            iSampleEntryDescriptionIndex = SampleEntryDescriptionIndex;
        }

        public void WriteSample(MP4StreamWriter writer,MediaBuffer<byte> mp)
        {
            lock (bRespository)
            {
                bRespository.Add(mp);
                iOffset++;
                FlushIfFull(writer);
            }
        }

        public void Finalize(MP4StreamWriter writer)
        {
            lock (bRespository)
            {
                if (bRespository.Count > 0)
                    WriteChunk(writer);
            }
        }

        /// <summary>
        /// With iSamplesPerChunk at zero or below, every sample becomes its own chunk.
        /// </summary>
        internal void FlushIfFull(MP4StreamWriter writer)
        {
            if (bRespository.Count < iSamplesPerChunk)
                return ;

            WriteChunk(writer);
        }

        /// <summary>
        /// The chunk offset is the stream position before the first sample is written, so it points
        /// at this chunk's data.
        /// </summary>
        internal void WriteChunk(MP4StreamWriter writer)
        {
            FullBox trackheaderFullBox = tTrack.FindChildFull<TrackHeaderBox>();
            FullBox sampleDescriptionFullBox = tTrack.FindChildFull<SampleDescriptionBox>();
            FullBox mediaHeaderFullBox = tTrack.FindChildFull<MediaHeaderBox>();
            FullBox timeToSampleBoxFullBox = tTrack.FindChildFull<TimeToSampleBox>();
            FullBox sampleSizeBoxFullBox = tTrack.FindChildFull<SampleSizeBox>();
            FullBox sampleToChunkBoxFullBox = tTrack.FindChildFull<SampleToChunkBox>();
            ((SampleToChunkBox)sampleToChunkBoxFullBox).AddChunk((uint)bRespository.Count, iSampleEntryDescriptionIndex);
            FullBox chunkOffsetBoxFullBox = tTrack.FindChildFull<ChunkOffsetBox>();

            ((ChunkOffsetBox)chunkOffsetBoxFullBox).ChunkOffsets.Add((uint)writer.stream.Position);

            foreach (MediaBuffer<byte> mediaBuffer in bRespository)
            {

                TimeSpan timeSpan = mediaBuffer.Duration;
                ((TrackHeaderBox)(trackheaderFullBox)).Duration += timeSpan;
                ((MediaHeaderBox)(mediaHeaderFullBox)).Duration += timeSpan;

                // Rounded delta in timescale units: 40 ms at 90000 gives 0.04 * 90000 = 3600.
                uint timeDeltaMs = (uint)Math.Round(timeSpan.TotalSeconds * ((MediaHeaderBox)(mediaHeaderFullBox)).TimeScale);
                ((TimeToSampleBox)timeToSampleBoxFullBox).AddSample(timeDeltaMs);

                ((SampleSizeBox)sampleSizeBoxFullBox).AddSample((uint)mediaBuffer.Buffer.Count);

                writer.WriteBuffer(mediaBuffer.Buffer.Array, 0, mediaBuffer.Buffer.Count);

            
            }
            iChunkOffset += 1;
            // Clearing the queue keeps Finalize from writing these samples twice.
            bRespository.Clear();

        }

    }
}
