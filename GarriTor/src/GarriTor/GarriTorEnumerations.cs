/*
 * Defines the shared vocabularies of the media library: codec identifiers, operation and track
 * statuses, decoder-configuration input and output kinds, content, package, picture, speech-stream
 * and video-frame kinds, and Matroska track types. Most members take consecutive values from 0, so
 * their numbers depend on position. Several enums add alias members that reuse the value of an
 * existing member.
 */
namespace GarriTor
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Numbered by position: Unknown is 0, H261 1, Pcm 20, Vp8 26, G711A 38 and Av1 55, so
    /// inserting a member shifts every later number and breaks any stored integer.
    /// </summary>
    [DataContractAttribute]
    public enum Codec
    {
        [DataMemberAttribute]
        Unknown,

        #region VIDEO
        // Video codecs
        [DataMemberAttribute]
        H261,
        [DataMemberAttribute]
        H263,
        [DataMemberAttribute]
        Mpeg1V,
        [DataMemberAttribute]
        Mpeg2V,
        [DataMemberAttribute]
        Mpeg4V,
        [DataMemberAttribute]
        H264,
        [DataMemberAttribute]
        H265,
        [DataMemberAttribute]
        Mjpeg,
        [DataMemberAttribute]
        Jpeg,
        [DataMemberAttribute]
        Vc1,
        [DataMemberAttribute]
        Wmv,
        #endregion

        #region AUDIO
        [DataMemberAttribute]
        Wma,
        [DataMemberAttribute]
        WmaPro,
        [DataMemberAttribute]
        Gray8,

        [DataMemberAttribute]
        Yuv420,
        [DataMemberAttribute]
        Nv12,
        [DataMemberAttribute]
        Rgb16,
        [DataMemberAttribute]
        Rgb24,
        [DataMemberAttribute]
        Rgb32,

        [DataMemberAttribute]
        Pcm,
        [DataMemberAttribute]
        Ac3,
        [DataMemberAttribute]
        Aac,
        [DataMemberAttribute]
        Mp3,
        #endregion

        #region Input
        [DataMemberAttribute]
        Vp6,
        [DataMemberAttribute]
        Vp6A,
        [DataMemberAttribute]
        Vp8,
        [DataMemberAttribute]
        Vp9,
        [DataMemberAttribute]
        ScreenVideo,
        [DataMemberAttribute]
        ScreenVideo2,
        [DataMemberAttribute]
        PcmLeTwo,
        [DataMemberAttribute]
        L16,
        [DataMemberAttribute]
        Vorbis,
        [DataMemberAttribute]
        Opus,
        [DataMemberAttribute]
        Dts,
        [DataMemberAttribute]
        MicrosoftFcc,
        [DataMemberAttribute]
        Utf8Text,
        [DataMemberAttribute]
        Adaptive,
        #endregion

        #region SPEECH
        // SPEECH
        #region Microsoft
        [DataMemberAttribute]        
        G711A,
        [DataMemberAttribute]        
        G711U,
        [DataMemberAttribute]
        G722,
        [DataMemberAttribute]
        G722SB,
        [DataMemberAttribute]
        G7231,
        [DataMemberAttribute]
        G726,
        [DataMemberAttribute]
        G728,
        [DataMemberAttribute]
        G729A,
        [DataMemberAttribute]
        G729I,
        [DataMemberAttribute]
        G7291,
        [DataMemberAttribute]
        Amrnb,
        [DataMemberAttribute]
        Amrwb,
        [DataMemberAttribute]
        Amrwbe,
        [DataMemberAttribute]
        SpeexNb,
        [DataMemberAttribute]
        SpeexWb,
        [DataMemberAttribute]
        GsmFullrate,
        [DataMemberAttribute]
        EnhancedVoiceServices,
        #endregion
        #endregion    

        #region AV1
        // VIDEO
        Av1,
        #endregion

        // Names of the previous version, kept for its callers.
        VP8 = Vp8,
        /// <summary>
        /// Each alias equals an earlier member; for example AMR is 48 like Amrnb and LPCM is 20
        /// like Pcm. An alias compares equal to its target, and ToString on such a value may print
        /// either name.
        /// </summary>
        VP6 = Vp6,
        VP6A = Vp6A,
        MP3 = Mp3,
        AAC = Aac,
        AC3 = Ac3,
        DTS = Dts,
        MicrosoftFCC = MicrosoftFcc,
        MPEG4V = Mpeg4V,
        MJPEG = Mjpeg,
        AMR = Amrnb,
        AMRWB = Amrwb,
        AMRWBE = Amrwbe,
        Speex = SpeexNb,
        G729 = G729A,
        LPCM = Pcm
    }

    /// <summary>
    /// NotInitialized is 0, so a new or default status reads as not initialised until it is set;
    /// Pending is another name for Deferred (9).
    /// </summary>
    public enum CodecOperationStatus
    {
        NotInitialized,
        Success,
        Failed,
        NullArgumentNotAllowed,
        NeedsMoreData,
        BadParameters,
        UnableToDetermineOutputFormat,
        HardwareNotSupported,
        UnknownResult,
        Deferred,
        InitializationFailed,

        // Name of the previous version.
        Pending = Deferred
    }

    // Helper enums
    public enum DecoderSpecificDataOutputType
    {
        Storage = 0,
        Stream = 1,
        StreamEscaped = 2,
    }
    //H.264 specific enums
    public enum H264DecoderSpecificDataInputType
    {
        FromSpsPpsNal = 0,
        FromAvcConfigurationRecord
    }

    //HEVC specific enums
    public enum H265DecoderSpecificDataInputType
    {
        /// <summary>
        /// FromSpsPpsNal is an alias of FromSpsPpsVpsNal, and both are 0.
        /// </summary>
        FromSpsPpsVpsNal = 0,
        FromHevcConfigurationRecord,

        // Name of the previous version.
        FromSpsPpsNal = FromSpsPpsVpsNal
    }

    public enum MediaContentType
    {
        Unknown = 0,
        Audio,
        Video,
        Dvd,
        Text,
        Hint
    }

    public enum PackageType
    {
        Raw = 0,
        Config = 1
    }

    /// <summary>
    /// Yv12 is 5, and the members after it continue at 6 and 7. These numbers differ from Codec
    /// (Gray8 is 1 here but 14 there), so converting between the two enums needs a name mapping
    /// rather than a cast.
    /// </summary>
    public enum PictureFormat
    {
        NotSetOrUndefined = 0,
        Gray8 = 1,
        Rgb16 = 2,
        Rgb24 = 3,
        Rgb32 = 4,
        Yv12 = 5,		/* 12 bpp, 4:2:0, planar Y/V/U/4:2:0 */
        Yuv420,
        Nv12,
    }
    public enum SpeechStreamType
    {
        StorageFormat = 0,
        Raw
    }

    /// <summary>
    /// TRACK_OK equals Ok (1), and both TRACK_EOS and TRACK_STREAM_END equal StreamEnd (2), so a
    /// switch can use only one name for each value.
    /// </summary>
    public enum TrackStatus
    {
        Unknown,
        Ok,
        StreamEnd,
        InsufficientData,

        // Names of the previous version.
        TRACK_OK = Ok,
        TRACK_EOS = StreamEnd,
        TRACK_STREAM_END = StreamEnd
    }

    /// <summary>
    /// Unknown is 0, so an unset frame type reads as unknown; I, P, B and S frames are 1 to 4, and
    /// Configuration is 5.
    /// </summary>
    public enum VideoFrameType
    {
        Unknown = 0,
        IFrame,
        PFrame,
        BFrame,
        SFrame,
        Configuration
    }

    namespace Container
    {
        namespace Elements
        {
            /// <summary>
            /// The explicit numbers 1, 2, 3, 0x10, 0x11, 0x12 and 0x20 let a stored track-type
            /// value cast directly to this enum; any other value matches no member.
            /// </summary>
            public enum MatroskaTrackType
            {
                Video = 1,
                Audio = 2,
                Complex = 3,
                Logo = 0x10,
                SubTitle = 0x11,
                Buttons = 0x12,
                Control = 0x20
            }
        }
    }
}
