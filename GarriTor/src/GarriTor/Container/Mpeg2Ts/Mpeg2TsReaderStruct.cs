using System.Collections.Generic;

namespace GarriTor.Container.Mpeg2Ts
{
    /// <summary>
    /// Parse state shared by the transport stream reader and its packet parsers: the program
    /// tables found so far, the first PTS of each PID and the frames assembled per stream.
    /// </summary>
    public class Mpeg2TsReaderStruct
    {
        public readonly List<ProgramAssociationTable> pat = new List<ProgramAssociationTable>();
        public readonly List<ProgramMapTable> pmt = new List<ProgramMapTable>();
        public bool patParsing;
        public bool PatFullyParsed;
        public readonly Dictionary<long, long> FirstPtsMap = new Dictionary<long, long>();
        public readonly Dictionary<StreamDescriptor, List<MediaBuffer<byte>>> ReadyFrames = new Dictionary<StreamDescriptor, List<MediaBuffer<byte>>>();
    }

    /// <summary>A track of a transport stream: its PID and the PMT entry that describes it.</summary>
    public class TsTrackInfo : TrackInfo
    {
        public TsTrackInfo(MediaContentType category) : base(category)
        {
        }

        public long PacketId { get; set; }

        public StreamDescriptor Descriptor { get; set; }
    }

    /// <summary>table_id values of PSI sections (ISO 13818-1, table 2-31).</summary>
    public enum PsiTableId
    {
        ProgramAssociationSection = 0x00,
        ConditionalAccessSection = 0x01,
        ProgramMapSection = 0x02,
        TSDescriptionSection = 0x03,
        Iso14496SceneDescriptionSection = 0x04,
        Iso14496ObjectDescriptorSection = 0x05,
        ItutRecH222_Iso13818_6 = 0x06,
        DefinedInIso13818_6 = 0x38,
        UserPrivate = 0x40,
        Forbidden = 0xFF
    }

    /// <summary>adaptation_field_control of a transport packet header.</summary>
    public enum AdaptationFieldControlValue
    {
        Reserved = 0,
        NoAdaptationPayloadOnly = 1,
        AdaptationFieldOnlyNoPayload = 2,
        AdaptationFieldFollowedByPayload = 3
    }

    /// <summary>transport_scrambling_control of a transport packet header.</summary>
    public enum ScrambleControlValue
    {
        NotScrambled = 0,
        UserDefined = 1,
        Even = 2,
        Odd = 3
    }

    /// <summary>trick_mode_control of a PES header (ISO 13818-1, table 2-24).</summary>
    public enum TrickModeControlValue
    {
        FastForward = 0,
        SlowMotion = 1,
        FreezeFrame = 2,
        FastReverse = 3,
        SlowReverse = 4
    }

    /// <summary>stream_type values of the PMT that the reader maps to tracks.</summary>
    public enum TsStreamType
    {
        ISO_IEC_13818_7_AUDIO = 0x0F,
        ISO_IEC_14496_3_AUDIO = 0x11,
        ITU_T_H264 = 0x1B
    }

    /// <summary>Reserved packet identifiers.</summary>
    public enum PidValue : uint
    {
        Pat = 0x0000,
        Cat = 0x0001,
        Tsdt = 0x0002,
        Invalid = 0x1FFF
    }
}
