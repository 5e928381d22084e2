/*
 * Turns a batch of buffered samples for one track into a movie fragment: a moof holding one traf
 * (tfhd, optional tfdt, one trun with per-sample size, duration, flags and composition offset),
 * followed by an mdat with the sample bytes. In Dash mode a styp and a sidx describing the whole
 * fragment are written first. Decode time and sequence numbers live in the configuration's running
 * state. Every writer built on the same configuration reads and advances that state, so each
 * commit continues the timeline left by the one before.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Container.MP4
{
    public class Mp4FragmentWriter
    {
        /// <summary>
        /// Extra boxes attached to the traf at commit time, before the moof size is measured, so
        /// they count toward the data offset.
        /// </summary>
        private readonly List<Box> boxesToAddToTraf;
        private readonly MediaHeaderBox mdhd;
        private readonly MovieFragmentBox moof;
        private readonly uint timescale;
        private readonly TrackInfo track;
        private readonly MP4WriterConfiguration writerConfiguration;

        /// <summary>
        /// Initial tfhd base offset; outside Dash mode it is replaced by the position reported when
        /// the moof is written.
        /// </summary>
        internal uint BaseDataOffset;

        /// <summary>
        /// Buffered samples in decode order; on commit they all go into one trun and one mdat.
        /// </summary>
        internal List<MediaBuffer<byte>> Samples;


        public Mp4FragmentWriter(TrackInfo track, MediaHeaderBox mdhd, MP4WriterConfiguration writerConfiguration) : this()
        {
            this.writerConfiguration = writerConfiguration;
            this.track = track;
            this.mdhd = mdhd;
            timescale = mdhd.TimeScale;
            moof = new MovieFragmentBox();
            // Post-increment: with the default running sequence of 1, the first writer gets 1 and
            // the next gets 2. The number is used up here even if no samples are ever committed.
            var mfhd = new MovieFragmentHeaderBox
            {
                SequenceNumber = writerConfiguration.runningConfiguration.RunningMovieFragmentSequence++
            };
            moof.AddChild(mfhd);
        }

        private Mp4FragmentWriter()
        {
            boxesToAddToTraf = new List<Box>();
            Samples = new List<MediaBuffer<byte>>();
            DelegateInvocation.Invoke();
        }

        /// <summary>
        /// Builds a fresh writer for the same track and configuration, with no samples or extra
        /// boxes and the next sequence number.
        /// </summary>
        public Mp4FragmentWriter CreateZeroCopy()
        {
            return new Mp4FragmentWriter(track, mdhd, writerConfiguration);
        }

        public void AddSample(MediaBuffer<byte> sample)
        {
            Samples.Add(sample);
        }

        internal void AddBoxToTraf(Box box)
        {
            boxesToAddToTraf.Add(box);
        }
        public void CommitSamplesToTrun(MP4StreamWriter writer)
        {
            // An empty batch writes nothing and leaves the running decode time unchanged.
            if (Samples.Count == 0)
            {
                return;
            }

            var tfFlags = new TrackFragmentHeaderFlags();
            var trunFlags = new TrackFragmentRunFlags();

            if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
            {
                var styp = new SegmentTypeBox
                {
                    Minor_Version = 0,
                    Major_Brand = writerConfiguration.MajorBrand,
                    Compatible_Brands = writerConfiguration.CompatibleBrands
                };
                styp.WriteInto(writer);
            }


            SegmentIndexBox sidx = null;

            if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
            {
                // The earliest time is truncated, not rounded: a first sample at 2.5 s with
                // timescale 90000 gives 225000.
                sidx = new SegmentIndexBox
                {
                    ReferenceId = (uint) track.TrackNumber,
                    TimeScale = timescale,
                    EarliestPresentationTime = (ulong) (Samples.First().StartTime.TotalSeconds * timescale),
                    FirstOffset = 0
                };

                // Summed in milliseconds, then scaled: two 40 ms samples at timescale 90000 give
                // 80 * 90000 / 1000 = 7200. ReferencedSize starts as the sample byte total and is
                // enlarged once the moof size is known.
                var duration = Samples.Sum(s => s.Duration.TotalMilliseconds);

                var sidxEntry = new SegmentIndexEntry
                {
                    SubSegmentDuration = (uint) (duration * timescale / 1000.0),
                    SAPDeltaTime = 0,
                    SAPType = 1,
                    StartsWithSAP = true,
                    ReferencedSize = (uint) Samples.Sum(s => s.Buffer.Count)
                };
                sidx.References.Add(sidxEntry);
            }

            var dataOffset = 0;

            var traf = new TrackFragmentBox();

            // The tfdt carries the decode time accumulated by earlier commits, so this fragment's
            // timeline starts where the previous one ended.
            if (writerConfiguration.runningConfiguration.UseTfdtBox)
            {
                if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
                {
                    var tfdt = new TrackFragmentBaseMediaDecodeTimeBox(0, 0)
                    {
                        BaseMediaDecodeTime = (ulong) writerConfiguration.runningConfiguration.RunningDuration
                    };
                    traf.AddChild(tfdt);
                }
                else
                {
                    var tfdt = new TrackFragmentBaseMediaDecodeTimeBox(0x01, 0)
                    {
                        BaseMediaDecodeTime = (ulong) writerConfiguration.runningConfiguration.RunningDuration
                    };
                    traf.AddChild(tfdt);
                }
            }

            // Dash offsets are taken from the moof itself; otherwise the tfhd carries an explicit
            // base offset that is filled in while the moof is written.
            if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
            {
                tfFlags.Include(TrackHeaderFlag.DefaultBaseIsMoof);
            }
            else
            {
                tfFlags.Include(TrackHeaderFlag.BaseDataOffsetPresent);
            }

            var tfhd = new TrackFragmentHeaderBox(tfFlags)
            {
                TrackID = (uint) track.TrackNumber,
                BaseDataOffset = BaseDataOffset
            };
            traf.AddChild(tfhd);

            // Runs when the moof is written: it stores the reported absolute position as the base
            // offset, marks tfhd dirty and hands it back through the event args as the changed
            // box.
            moof.OnBeforeWrite += (s, e) =>
            {
                if (tfFlags.HasFlag(TrackHeaderFlag.BaseDataOffsetPresent))
                {
                    tfhd.BaseDataOffset = (ulong) e.AbsolutePosition;
                    tfhd.SetDirty();
                    e.DirtyBox = tfhd;
                }
            };

            if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
            {
                trunFlags.Include(TrackRunFlag.SampleSizePresent)
                    .Include(TrackRunFlag.SampleDurationPresent)
                    .Include(TrackRunFlag.SampleFlagsPresent)
                    .Include(TrackRunFlag.DataOffsetPresent);
            }
            else
            {
                trunFlags.Include(TrackRunFlag.DataOffsetPresent)
                   .Include(TrackRunFlag.SampleSizePresent)
                   .Include(TrackRunFlag.SampleDurationPresent)
                   .Include(TrackRunFlag.SampleFlagsPresent)
                   .Include(TrackRunFlag.SampleCompositionTimeOffsetPresent);
            }

            // Version 1 carries signed composition offsets (ISO/IEC 14496-12 8.8.8).
            var trun = new TrackFragmentRunBox(trunFlags)
            {
                Version = 1,
                DataOffsetPresent = true,
                DataOffset = dataOffset
            };
            traf.AddChild(trun);

            double startTime = 0;
            var count = 0;
            foreach (var sample in Samples)
            {
                // Durations are rounded to the nearest tick: 1/30 s at timescale 1000 is 33.33 +
                // 0.5, stored as 33.
                var ds = new TrackRunSampleEntry
                {
                    SampleSize = (uint) sample.Buffer.Count,
                    SampleDuration = (uint) (sample.Duration.TotalSeconds * timescale + 0.5)
                };

                var sampleStartTime = (long) (sample.StartTime.TotalSeconds * timescale + 0.5);

                if (count == 0)
                {
                    startTime = sampleStartTime;
                }

                // Difference between this sample's start and the running decode time; negative for
                // a frame shown before a later-decoded one, stored as its two's complement.
                var compositionTimeOffset = sampleStartTime - writerConfiguration.runningConfiguration.RunningDuration;

                // Example: with a running decode time of 3000 and a sample starting at 6000, the
                // stored offset is 3000.
                ds.SampleCompositionTimeOffset = (uint)compositionTimeOffset;

                if (startTime > sampleStartTime)
                {
                    trunFlags.Include(TrackRunFlag.SampleCompositionTimeOffsetPresent);
                }

                ds.SampleFlags = new FragmentSampleFlags(0);

                // A key frame is marked as not a difference sample, with depends-on value 2,
                // meaning it does not depend on other samples.
                if (sample.IsKeyFrame)
                {
                    ds.SampleFlags.SampleIsDifferenceSample = false;
                    ds.SampleFlags.SampleDependsOn = 2;
                }
                else
                {
                    ds.SampleFlags.SampleIsDifferenceSample = true;
                }

                dataOffset += sample.Buffer.Count;

                trun.AddSample(ds);
                // Advancing by the rounded duration makes the next sample's offset, and the next
                // fragment's tfdt, measured from this point.
                writerConfiguration.runningConfiguration.RunningDuration += ds.SampleDuration;
                startTime = sampleStartTime;
                count++;
            }

            if (Samples.Count != 0)
            {
                moof.AddChild(traf);
            }

            // These boxes are added before the moof size is read below, so their bytes are
            // included in the data offset.
            foreach (var box in boxesToAddToTraf)
            {
                traf.AddChild(box);
            }

            // Sample data starts after the whole moof and the 8-byte mdat header (size and type),
            // so a 600-byte moof gives a data offset of 608.
            trun.DataOffset = (int)moof.FullTreeSize + 8;
            trun.SetDirty();
            trun.Update();

            if (writerConfiguration.StreamingMode == IsoStreamingMode.Dash)
            {
                var sidxEntry = sidx?.References.First();
                // The reference now spans the moof plus the mdat: 10000 sample bytes and a
                // 600-byte moof make 10608.
                sidxEntry.ReferencedSize += (uint)moof.FullTreeSize + 8;
                sidx?.WriteInto(writer);
            }

            moof.WriteInto(writer);


            // Sample bytes are copied into a separate buffer first, so the mdat header can be
            // given the exact payload size before the payload follows it.
            var curSampleDataStream = new MediaDataBox();
            var mdatStream = new MP4StreamWriter();

            foreach (var sample in Samples)
            {
                mdatStream.WriteByteBuffer(sample.Buffer.Array, sample.Buffer.Offset, sample.Buffer.Count);
            }

            curSampleDataStream.SetSize(mdatStream.BytesWritten);

            curSampleDataStream.WriteInto(writer);
            mdatStream.WriteTo(writer);
        }
    }
}
