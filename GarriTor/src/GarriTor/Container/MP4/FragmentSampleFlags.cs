/*
 * Unpacks a 32-bit sample flags word into its bit fields and packs them back. The constructor runs
 * Parse, which reads each field with GetBits at an offset counted from the most significant bit.
 * GetFlags starts from zero and ORs every field back in at the same offset and width through
 * SetBits. The seven fields cover all 32 bits, so Parse followed by GetFlags returns the original
 * word.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class FragmentSampleFlags
    {
        public uint Reservered6Bit;
        public ushort SampleDegradationPriority;
        public uint SampleDependsOn;
        public uint SampleHasRedundancy;
        public uint SampleIsDependedOn;
        public bool SampleIsDifferenceSample;
        public int SamplePaddingValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FragmentSampleFlags(uint sample_flags)
        {
            Parse(sample_flags);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetBits(uint value, int offset, int bitsize)
        {
            // With offset 6 and size 2, the word shifts right by 24 and is masked with 3, which
            // yields bits 25 and 24 of the word.
            return (((uint)value >> (32 - (bitsize + offset))) & (((uint)1 << bitsize) - 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint SetBits(uint flags, uint value, int offset, int bitsize)
        {
            // The mask clips the value to its field width, so writing 5 into a 2-bit field stores
            // only 1 and leaves the neighbouring fields untouched.
            uint value1 = (((uint)value << (32 - (offset + bitsize))) & ((((uint)1 << bitsize) - 1) << (32 - (offset + bitsize))));
            return flags | value1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(uint sample_flags)
        {
            Reservered6Bit = GetBits(sample_flags, 0, 6);
            SampleDependsOn = GetBits(sample_flags, 6, 2);
            SampleIsDependedOn = GetBits(sample_flags, 8, 2);
            SampleHasRedundancy = GetBits(sample_flags, 10, 2);
            SamplePaddingValue = (int)GetBits(sample_flags, 12, 3);
            SampleIsDifferenceSample = (GetBits(sample_flags, 15, 1) == 1);
            SampleDegradationPriority = (ushort)GetBits(sample_flags, 16, 16);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetFlags()
        {
            uint _sample_flags = 0;
            _sample_flags = SetBits(_sample_flags, Reservered6Bit, 0, 6);
            _sample_flags = SetBits(_sample_flags, SampleDependsOn, 6, 2);
            _sample_flags = SetBits(_sample_flags, SampleIsDependedOn, 8, 2);
            _sample_flags = SetBits(_sample_flags, SampleHasRedundancy, 10, 2);
            _sample_flags = SetBits(_sample_flags, (uint)SamplePaddingValue, 12, 3);
            _sample_flags = SetBits(_sample_flags, (uint)(SampleIsDifferenceSample == true ? 1 : 0), 15, 1);
            _sample_flags = SetBits(_sample_flags, (uint)SampleDegradationPriority, 16, 16);
            return _sample_flags;
        }
    }
}
