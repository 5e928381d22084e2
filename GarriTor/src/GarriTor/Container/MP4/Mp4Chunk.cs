using System;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Collects samples until a chunk is full, then writes them in one run and records the chunk
    /// and its samples in the track's tables.
    /// </summary>
    public class Mp4Chunk
    {
        private readonly List<MediaBuffer<byte>> repository;
        private readonly TrackBox track;
        private readonly int samplesPerChunk;
        private readonly uint sampleEntryDescriptionIndex;

        public Mp4Chunk(TrackBox trak, uint sampleEntryDescriptionIndex, int samplesPerChunk)
        {
            repository = new List<MediaBuffer<byte>>();
            track = trak;
            this.samplesPerChunk = samplesPerChunk;
            this.sampleEntryDescriptionIndex = sampleEntryDescriptionIndex;
        }

        public void WriteSample(MP4StreamWriter writer, MediaBuffer<byte> sample)
        {
            lock (repository)
            {
                repository.Add(sample);
                if (repository.Count >= samplesPerChunk)
                    WriteChunk(writer);
            }
        }

        /// <summary>Writes whatever is pending, even a partly filled chunk.</summary>
        public void Finalize(MP4StreamWriter writer)
        {
            lock (repository)
            {
                if (repository.Count > 0)
                    WriteChunk(writer);
            }
        }

        private void WriteChunk(MP4StreamWriter writer)
        {
            var tkhd = track.FindChildFull<TrackHeaderBox>();
            var mdhd = track.FindChildFull<MediaHeaderBox>();
            var stts = track.FindChildFull<TimeToSampleBox>();
            var stsz = track.FindChildFull<SampleSizeBox>();
            track.FindChildFull<SampleToChunkBox>().AddChunk((uint)repository.Count, sampleEntryDescriptionIndex);
            track.FindChildFull<ChunkOffsetBox>().ChunkOffsets.Add((uint)writer.Position);

            foreach (var sample in repository)
            {
                tkhd.Duration += sample.Duration;
                mdhd.Duration += sample.Duration;
                // The duration in media time scale units: 40 ms at 90000 gives 3600.
                stts.AddSample((uint)Math.Round(sample.Duration.TotalSeconds * mdhd.TimeScale));
                stsz.AddSample((uint)sample.Buffer.Count);
                writer.WriteByteBuffer(sample.Buffer.Array, sample.Buffer.Offset, sample.Buffer.Count);
            }
            repository.Clear();
        }
    }
}
