/*
 * Parses and writes a sample dependency full box that holds one byte per sample. The sample count
 * comes from a SampleSizeBox found through FindParentOrChild, or failing that from a
 * TrackFragmentRunBox, and is capped by the bytes left in the box. Each byte is split into a
 * SampleDependencyEntry, and WriteBox packs the entries back the same way, so ContentSize is the
 * entry count.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class SampleDependencyTypeBox : FullBox
    {

        public List<SampleDependencyEntry> SampleDependencyEntries;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SampleDependencyTypeBox(Box box) : base(box)
        {
            SampleDependencyEntries = new List<SampleDependencyEntry>();
            uint sampleCount = 0;
            var sampleSizeBox = this.FindParentOrChild<SampleSizeBox>();
            if (sampleSizeBox != null)
            {
                sampleCount = sampleSizeBox.SampleCount;
            }
            else
            {
                var trackFragmentRunBox = this.FindParentOrChild<TrackFragmentRunBox>();
                if (trackFragmentRunBox != null)
                {
                    sampleCount = trackFragmentRunBox.SampleCount;
                }
            }
            // The count is cut to the bytes actually left, and a zero or negative remainder yields
            // zero.
            var bytesLeft = BytesLeftInBox;
            if (bytesLeft < sampleCount)
            {
                sampleCount = bytesLeft > 0 ? (uint)bytesLeft : 0u;
            }
            // If no count was found or nothing is left, the body is passed over and the list stays
            // empty.
            if (sampleCount == 0)
            {
                Skip();
                return;
            }
            for (uint count = 0; count < sampleCount; count++)
            {
                var rawsample = streamReader.ReadByte();
                // Takes bits 5–4, 3–2 and 1–0, so 0x24 gives 2, 1 and 0. The top two bits are
                // dropped, and WriteBox writes them as zero.
                var sampleDependsOn = (int)(rawsample >> 4) & 3;
                var sampleIsDependentOn = (int)(rawsample >> 2) & 3;
                var sampleHasRedundancy = rawsample & 3;
                var entry = new SampleDependencyEntry { SampleDependsOn = sampleDependsOn, SampleIsDependentOn = sampleIsDependentOn, SampleHasRedundancy = sampleHasRedundancy };
                SampleDependencyEntries.Add(entry);
            }
        }

        public override long ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.SampleDependencyEntries.Count; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            foreach (var entry in this.SampleDependencyEntries)
            {
                var lValue = 0;
                lValue = (((entry.SampleDependsOn & 3) << 4));
                lValue = lValue | (((entry.SampleIsDependentOn & 3) << 2));
                lValue = lValue | (entry.SampleHasRedundancy & 3);
                this.streamWriter.WriteByte((byte)lValue);
            }
        }
    }
}
