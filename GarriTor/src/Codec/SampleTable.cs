/*
 * A data holder with no behaviour, only fields for header tables, sizes, decoder arrays, offsets
 * and flags.
 */
using System;
namespace Codec
{
    internal sealed class SampleTable
    {
        internal BlockTables Header;
        internal int Width, Channels;
        internal SpectrumDecoder[] Samples;
        internal SpectrumDecoder Sample;
        internal SpectrumDecoder[][] SampleGroups;
        internal int GroupCount;
        internal int[][] Offsets;
        internal int Flags;
        internal int Version, Timescale;
    }
}
