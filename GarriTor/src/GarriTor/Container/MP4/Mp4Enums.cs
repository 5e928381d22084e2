namespace GarriTor.Container.MP4
{
    /// <summary>Flags of a full box (24 bits), read and built bit by bit.</summary>
    public interface IFullBoxFlags
    {
        uint GetValue();
        void SetValue(uint flags);
        bool HasFlag(uint flag);
        IFullBoxFlags Include(uint flag);
        IFullBoxFlags IncludeIf(bool condition, uint flag);
    }

    /// <summary>Handler types of the hdlr box (ISO 14496-12); codes in BoxHeaderUtility.</summary>
    public enum HandlerType
    {
        Unknown,
        Video,
        Sound,
        Hint,
        Meta,
        Alias,
        Text
    }

    /// <summary>Descriptor tags of ISO 14496-1; the reserved ranges stand at their first value.</summary>
    public enum DescriptorTag : byte
    {
        Forbidden_00 = 0x00,
        ObjectDescrTag = 0x01,
        InitialObjectDescrTag = 0x02,
        ES_DescrTag = 0x03,
        DecoderConfigDescrTag = 0x04,
        DecSpecificInfoTag = 0x05,
        SLConfigDescrTag = 0x06,
        ReservedForFutureISOUse_15_TO_3F = 0x15,
        ReservedForFutureISOUseOCI = 0x4D,
        ReservedForFutureISO_6A_TO_BF = 0x6A,
        UserPrivate = 0xC0,
        Forbidden_FF = 0xFF
    }

    /// <summary>objectTypeIndication values of the decoder config descriptor (ISO 14496-1).</summary>
    public enum ObjectTypeId : byte
    {
        Visual_14996_2 = 0x20,
        Visual_14996_10 = 0x21,
        Audio_14996_3 = 0x40,
        Audio_11172_3 = 0x6B
    }

    /// <summary>streamType values of the decoder config descriptor (ISO 14496-1).</summary>
    public enum StreamType : byte
    {
        VisualStream = 0x04,
        AudioStream = 0x05
    }

    /// <summary>tf_flags of the track fragment header box (ISO 14496-12).</summary>
    [System.Flags]
    public enum TrackHeaderFlag : uint
    {
        None = 0,
        BaseDataOffsetPresent = 0x000001,
        SampleDescriptionIndexPresent = 0x000002,
        DefaultSampleDurationPresent = 0x000008,
        DefaultSampleSizePresent = 0x000010,
        DefaultSampleFlagsPresent = 0x000020,
        DurationIsEmpty = 0x010000,
        DefaultBaseIsMoof = 0x020000
    }

    /// <summary>tr_flags of the track fragment run box (ISO 14496-12).</summary>
    [System.Flags]
    public enum TrackRunFlag : uint
    {
        None = 0,
        DataOffsetPresent = 0x000001,
        FirstSampleFlagsPresent = 0x000004,
        SampleDurationPresent = 0x000100,
        SampleSizePresent = 0x000200,
        SampleFlagsPresent = 0x000400,
        SampleCompositionTimeOffsetPresent = 0x000800
    }

    /// <summary>Flags of data entry boxes: the media data is in the same file.</summary>
    public enum DataEntryBoxFlags : uint
    {
        Self_Contained = 0x000001
    }

    /// <summary>How fragmented output is laid out: plain ISO fragments or DASH segments.</summary>
    public enum IsoStreamingMode
    {
        Iso,
        Dash
    }

    /// <summary>Constructor types of RTP hint samples (ISO 14496-12 RTP hint track format).</summary>
    public enum Mp4RtpConstructorType : byte
    {
        NoopConstructor = 0,
        ImmediateConstructor = 1,
        SampleConstructor = 2,
        SampleDescriptionConstructor = 3
    }
}
