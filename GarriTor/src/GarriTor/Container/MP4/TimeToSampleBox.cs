using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Gives the durateion of samples
    /// </summary>
    public class TimeToSampleBox : FullBox
    {
        /// <summary>
        /// Gets the total number of samples in all the chunks
        /// </summary>
        /// <remarks>Auto-generated when reading box</remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ulong SampleCountTotal;
        /// <summary>
        /// Gets the total duration of all samples in the chunks
        /// </summary>
        /// <remarks>Auto-generated when reading box</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ulong SampleDeltaTotal;

        /// <summary>
        /// Gets a list containing sample details
        /// </summary>
        public List<TimeToSampleEntry> TimeToSampleEntries;

        /// <summary>
        /// Gives the durateion of samples
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeToSampleBox(Box box) : base(box)
        {
            TimeToSampleEntries = new List<TimeToSampleEntry>();

            ReadDebugData();

            uint count = streamReader.ReadUnsignedInt32();
            // Each entry is two uint32 values (8 bytes), so a count larger than the bytes left
            // divided by 8 cannot fit in the box. Rejecting it here stops the loop from reading
            // past the box or growing the list from a bad count.
            if (count > BytesLeftInBox / 8)
                throw new InvalidDataException("Time to sample entry count exceeds the box size");
            for (int i = 0; i < count; i++)
            {
                TimeToSampleEntry tse = new TimeToSampleEntry()
                {
                    SampleCount = streamReader.ReadUnsignedInt32(),
                    SampleDelta = streamReader.ReadUnsignedInt32()
                };
                // Both totals are built only here, so they describe the table as read from the
                // box.
                SampleCountTotal += tse.SampleCount;
                // The cast to ulong comes before the multiply so the product of two uint values
                // cannot wrap at 32 bits, e.g. 3000 samples × 1001 = 3,003,000 added to the total
                // duration.
                SampleDeltaTotal += (ulong)tse.SampleCount * tse.SampleDelta;

                TimeToSampleEntries.Add(tse);
            }
            VerifyDebugData();
        }
        /// <summary>
        /// Gives the durateion of samples
        /// </summary>
        /// <param name="Version">Box version</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeToSampleBox(byte Version) : base(BoxType.stts, Version, 0)
        {
            TimeToSampleEntries = new List<TimeToSampleEntry>();
        }

        /// <summary>
        /// Gets the size of the box (without the header)
        /// </summary>
        public override long ContentSize { [MethodImpl(MethodImplOptions.NoInlining)] get => 4 + TimeToSampleEntries.Count * 8; }

        /// <summary>
        /// Writes all the data to the box
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            // The entry count goes first and must equal the number of pairs that follow, in the
            // same order the reading constructor expects.
            streamWriter.WriteUnsignedInt32((uint)TimeToSampleEntries.Count);
            foreach (TimeToSampleEntry tse in TimeToSampleEntries)
            {
                streamWriter.WriteUnsignedInt32(tse.SampleCount);
                streamWriter.WriteUnsignedInt32(tse.SampleDelta);
            }
        }

        /// <summary>
        /// Gets the sample details for the given sample number (starting from 0
        /// </summary>
        /// <param name="sampleNumber">Zero based index of the sample to return</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeToSamplePoint GetSample(ulong sampleNumber)
        {
            TimeToSamplePoint stp = new TimeToSamplePoint();

            // This walks the entries, keeping a running sample count and decode time, until the
            // entry holding sampleNumber is reached. With entries (3,10),(2,20) and sampleNumber
            // 4: after entry 1 the totals are 3 and 30; after entry 2 they are 5 and 70, and 4
            // falls inside.
            for (int i = 0; i < TimeToSampleEntries.Count; i++)
            {
                TimeToSampleEntry tse = TimeToSampleEntries[i];

                stp.SampleCount += tse.SampleCount;
                stp.Dts += (ulong)tse.SampleCount * tse.SampleDelta;
                stp.Index = i;
                if (stp.SampleCount - 1 >= sampleNumber)
                {
                    // The overshoot is taken back out. For the example, diff = 1, giving
                    // SampleCount 4, Dts 70 − 20 = 50 (3×10 + 1×20), Offset 2 − 1 = 1 within entry
                    // Index 1, and Duration 20.
                    ulong diff = stp.SampleCount - sampleNumber;
                    stp.SampleCount -= diff;

                    stp.Dts -= diff * tse.SampleDelta;
                    stp.Offset = tse.SampleCount - diff;
                    stp.Duration = tse.SampleDelta;
                    return stp;
                }
            }
            // If sampleNumber is past the table, the totals of all entries come back with Duration
            // and Offset left at zero.
            return stp;
        }
        /// <summary>
        /// Determines whether or not the given number (starting from 0) is present in list
        /// </summary>
        /// <param name="SampleNumber"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValidSampleNumber(ulong SampleNumber) => SampleNumber < SampleCountTotal;

        /// <summary>
        /// Adds the sample to the table
        /// </summary>
        /// <param name="delta">Duration of the sample</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSample(uint delta)
        {
            // Consecutive samples with the same delta are run-length merged, e.g. deltas 10,10,20
            // give entries (2,10),(1,20).
            if (TimeToSampleEntries.Count == 0)
            {
                TimeToSampleEntries.Add(
                    new TimeToSampleEntry()
                    {
                        SampleCount = 1,
                        SampleDelta = delta
                    });
            }
            else if (TimeToSampleEntries.Last().SampleDelta == delta)
            {
                // TimeToSampleEntry is a class, so Last() returns the stored entry and the
                // increment changes it in place.
                TimeToSampleEntries.Last().SampleCount++;
            }
            else
                TimeToSampleEntries.Add(
                    new TimeToSampleEntry()
                    {
                        SampleCount = 1,
                        SampleDelta = delta
                    });
        }
        /// <summary>
        /// Gets the sample number by referrinf to its time timeOffset based in the contents of the table
        /// </summary>
        /// <param name="TimeOffset">Time offset of the sample</param>
        /// <returns>Sample number</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ulong GetSampleNumberByTime(ulong TimeOffset)
        {
            ulong ret = 0;
            ulong counter = 0;
            ulong totalOffset = 0;

            // With entries (3,10),(2,20) and TimeOffset 45, the first entry ends at 30 and is
            // passed. The second ends at 70, so the result is 3 + (45 − 30) / 20 = 3.
            foreach (TimeToSampleEntry tse in TimeToSampleEntries)
            {
                ret = (ulong)tse.SampleCount * tse.SampleDelta;

                if (totalOffset + ret >= TimeOffset)
                {
                    ulong remainder = ret - (TimeOffset - totalOffset);
                    // A zero delta would make the division below fail, so the first sample of that
                    // entry is returned.
                    if (tse.SampleDelta == 0)
                        return counter;
                    return counter + (ret - remainder) / tse.SampleDelta;
                }
                counter += tse.SampleCount;
                totalOffset += (ulong)tse.SampleCount * tse.SampleDelta;
            }
            // A time past the end of the table gives 0, the same result as the first sample.
            return 0;
        }
    }
}
