using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this box provides a list of sync samples
    /// </summary>
    public class SyncSampleBox : FullBox
    {
        /// <summary>
        /// sample tables by their numbers
        /// </summary>
        public List<uint> SampleNumbers = new List<uint>();
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="box">primary box</param>
        public SyncSampleBox(Box box)
            : base(box)
        {
            ReadDebugData();
            uint sampleCount = chu.ReadUint();
            for (uint sample = 0; sample < sampleCount; sample++)
                SampleNumbers.Add(chu.ReadUint());
            VerifyDebugData();
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="Version">Version</param>
        public SyncSampleBox(byte Version)
            : base(BoxType.stss, Version, 0)
        { }
        /// <summary>
        /// finds nearest sample to given sample number
        /// </summary>
        /// <param name="sampleNumber">sample number</param>
        /// <returns>returns -1 on failiure or nearest's sample number</returns>
        public long FindNearestSample(uint sampleNumber)
        {
            // Returns the largest entry not above sampleNumber, assuming SampleNumbers is
            // ascending. The long return keeps -1 apart from every uint. For example, with {1, 25,
            // 50}, 30 gives 25, 60 gives 50 and 0 gives -1.
            if (SampleNumbers.Count == 0)
                return -1;
            int start = 0, end;
            end = SampleNumbers.Count;
            for (; start < end; start++)
                if (SampleNumbers[start] > sampleNumber)
                {
                    // The first entry already exceeds sampleNumber, so no sync sample comes before
                    // it.
                    if (start != 0)
                        return SampleNumbers[start - 1];
                    else
                        return -1;
                }
            // Every entry was at most sampleNumber, so start equals Count here. Count is at least
            // 1 because the empty case returned above.
            return SampleNumbers[start - 1];
        }
        /// <summary>
        /// checks whether given sample number is sync or not
        /// </summary>
        /// <param name="sampleNumber">sample number</param>
        /// <returns>true or false</returns>
        public bool Contains(uint sampleNumber)
        {
            // This is a linear search, so each call costs time in proportion to the entry count.
            return SampleNumbers.Contains(sampleNumber);
        }
        /// <summary>
        /// packs box data
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            object writer = new MP4StreamWriter();
            (writer as MP4StreamWriter).WriteUint((uint)SampleNumbers.LongCount());
            foreach (object number in SampleNumbers)
                (writer as MP4StreamWriter).WriteUint((uint)number);
            (writer as MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteBox(writer as MP4StreamWriter);
        }
    }
}
