using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Reads the Sample Dependency Type Box 'sdtp' within an MP4File.  Optional within a Track.
    /// </summary>
    public class SampleDependencyTypeBox : FullBox
    {
        /// <summary>
        /// Used only for its SampleCount. This box stores no count of its own, so the number of
        /// entries comes from the sample size box.
        /// </summary>
        SampleSizeBox _SampleSizeBox;
        /// <summary>
        /// List of SampleDependencyEntry's for the track
        /// </summary>
        public List<SampleDependencyEntry> SampleDependencyEntries = new List<SampleDependencyEntry>();
        /// <summary>
        /// This constructor reads the byte stream data from the Box passed to it, presuming it to be a SampleDependencyTypeBox and maps the properties of the SampleDependencyTypeBox object to the corresponding bytes that were read from the input file
        /// </summary>
        /// <param name="box">Box object to derive class from</param>
        public SampleDependencyTypeBox(Box box)
            : base(box)
        {
            _SampleSizeBox = FindParentOrChild<SampleSizeBox>();
            if (_SampleSizeBox == null)
            {
                // Without a sample count the one-byte-per-sample table cannot be sized, so the box
                // content is skipped and the entry list stays empty.
                Skip();
                return;
            }

            UInt32 SampleCount = _SampleSizeBox.SampleCount;
            for (UInt32 i = 0; i < SampleCount; ++i)
            {
                // Each byte holds three 2-bit fields in bits 5-4, 3-2 and 1-0, and the top two
                // bits are ignored. For example, 0x24 gives SampleDependsOn 2, SampleIsDependentOn
                // 1 and SampleHasRedundancy 0.
                Byte bits = reader.ReadByte();
                SampleDependencyEntry sampleDependancyEntry = new SampleDependencyEntry();
                sampleDependancyEntry.SampleDependsOn = (int)((bits >> 4) & 0x3);
                sampleDependancyEntry.SampleIsDependentOn = (int)((bits >> 2) & 0x3);
                sampleDependancyEntry.SampleHasRedundancy = (int)(bits & 0x3);
                SampleDependencyEntries.Add(sampleDependancyEntry);
            }
        }
    }
}
