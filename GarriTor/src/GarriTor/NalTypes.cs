namespace GarriTor
{
    /// <summary>
    /// H.264 nal_unit_type values (ITU-T H.264, table 7-1): the low five bits of the NAL header.
    /// </summary>
    public enum H264NalType
    {
        Unknown = 0,
        SliceNonIdr = 1,
        SliceDataPartitionA = 2,
        SliceDataPartitionB = 3,
        SliceDataPartitionC = 4,
        SliceIdr = 5,
        Sei = 6,
        Sps = 7,
        Pps = 8,
        AccessUnitDelimiter = 9,
        EndOfSequence = 10,
        EndOfStream = 11,
        FillerData = 12,
        SpsEx = 13,
        PrefixNal = 14,
        SubsetSps = 15,
        Auxiliary = 19,
        SliceExtension = 20
    }

    /// <summary>
    /// H.265 nal_unit_type values (ITU-T H.265, table 7-1): bits 1 to 6 of the first NAL header byte.
    /// </summary>
    public enum HevcNalType
    {
        TrailN = 0,
        TrailR = 1,
        TsaN = 2,
        TsaR = 3,
        StsaN = 4,
        StsaR = 5,
        RadlN = 6,
        RadlR = 7,
        RaslN = 8,
        RaslR = 9,
        BlaWLp = 16,
        BlaWRadl = 17,
        BlaNLp = 18,
        IdrWRadl = 19,
        IdrNLp = 20,
        CraNut = 21,
        VpsNut = 32,
        SpsNut = 33,
        PpsNut = 34,
        AudNut = 35,
        EosNut = 36,
        EobNut = 37,
        FdNut = 38,
        PrefixSeiNut = 39,
        SuffixSeiNut = 40
    }
}
