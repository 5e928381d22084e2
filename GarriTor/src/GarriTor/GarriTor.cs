/*
 * Declares the enum vocabularies used by container code: AVI and OpenDML index and header flags
 * with an index-entry size contract, the tags and token kinds of extended M3U playlists, WAVE
 * chunk kinds, EBML and Matroska element names, lacing, segment-splitting and content-encoding
 * kinds, and MPEG audio layer and version codes. Members with explicit numbers mirror bytes or bit
 * fields stored in the file formats, so changing them breaks reading and writing. Members without
 * numbers take consecutive values from 0 in declaration order, so inserting or reordering one
 * shifts every later value. The [Flags] enums are combined with | and tested with &.
 */
namespace GarriTor
{
    using System;
    using System.Collections.Generic;

    namespace Container
    {
        namespace AVI
        {
            #region Flags/Enums
            /// <summary>
            /// Index-type byte of an OpenDML index: 0x00 marks an index of indexes, 0x01 an index
            /// of chunks and 0x80 data; these numbers are stored in the file, so they must stay as
            /// they are.
            /// </summary>
            internal enum StandardIndexType
            {
                IndexOfIndexes = 0x00,
                IndexOfChunks = 0x01,
                IndexIsData = 0x80
            }

            /// <summary>
            /// Index sub-type stored beside the index type: 0 for a standard index and 1 for one
            /// that indexes two fields.
            /// </summary>
            internal enum StandardSubIndexType
            {
                DefaultStandardIndex = 0x00,
                Index2Field = 0x01
            }

            /// <summary>
            /// Bit flags for old-style index entries; bits combine, so a keyframe with NoTime set
            /// is 0x10 | 0x100 = 0x110, and a flag is tested with (value &amp; KeyFrame) != 0.
            /// </summary>
            [Flags]
            internal enum RiffIndex1Flags
            {
                KeyFrame = 0x00000010,
                List = 0x00000001,
                FirstPart = 0x00000020,
                LastPart = 0x00000040,
                NoTime = 0x00000100
            }

            /// <summary>
            /// Main-header flags, combinable: an indexed, interleaved file has HasIndex |
            /// IsInterleaved = 0x10 | 0x100 = 0x110.
            /// </summary>
            [Flags]
            public enum AviHeaderFlags
            {
                HasIndex = 0x00000010,
                MustUseIndex = 0x00000020,
                IsInterleaved = 0x00000100,
                WasCaptureFile = 0x00010000,
                Copyrighted = 0x00020000,
                TrustCkType = 0x00000800
            }

            [Flags]
            internal enum AviStreamHeaderFlags
            {
                List = 1 << 0,
                /// <summary>
                /// If set this VIDEOINDEXENTRY contains a keyframe
                /// </summary>
                Keyframe = 1 << 4,
                /// <summary>
                /// Holds a shift distance rather than a bit: 1 &lt;&lt; KeyframeShift is 16, which
                /// equals Keyframe, and (flags &amp; Keyframe) &gt;&gt; KeyframeShift yields 0 or
                /// 1.
                /// </summary>
                KeyframeShift = 4,

                #region OpenDML
                /// <summary>
                /// Together with Lastpart this bit forms Midpart, 0x20 | 0x40 = 0x60, so testing
                /// for Midpart needs (flags &amp; Midpart) == Midpart, because either bit alone
                /// already gives a non-zero AND.
                /// </summary>
                Firstpart = 1 << 5,
                /// <summary>
                /// This is a last part of a partitioned frame.
                /// </summary>
                Lastpart = 1 << 6,
                /// <summary>
                /// This is a midpart of a partitioned frame.
                /// </summary>
                Midpart = (Firstpart | Lastpart),
                Notime = 1 << 8,
                /// <summary>
                /// Twelve bits starting at bit 16: 0x0fff &lt;&lt; 16 is 0x0FFF0000, so (flags
                /// &amp; Compuse) &gt;&gt; 16 gives a value from 0 to 4095.
                /// </summary>
                Compuse = 0x0fff << 16,
                #endregion
            }
            #endregion

            #region OpenDML
            #region AVI INDEXES
            /// <summary>
            /// dwSize field
            /// </summary>
            internal interface IAviIndexEntry
            {
                /// <summary>
                /// Lets code read or set an entry's size without knowing the entry's concrete type.
                /// </summary>
                uint DwSize { get; set; }
            }
            #endregion 
            #endregion
        }

        namespace ExtendedM3U
        {
            /// <summary>
            /// Numbered 0 to 19 by position, with ExtM3U first and NoTagPureString last; a new tag
            /// appended at the end keeps the existing numbers unchanged.
            /// </summary>
            public enum Tag
            {
                ExtM3U,
                ExtInf,
                ByteRange,
                Targetduration,
                MediaSequence,
                Key,
                ProgramDateTime,
                AllowCache,
                PlaylistType,
                EndList,
                Media,
                StreamInf,

                // HLS v.4
                Discontinuity,
                DiscontinuitySequence,
                IFramesOnly,
                Map,
                IFrameStreamInf,
                Start,
                Version,
                NoTagPureString
            }

            /// <summary>
            /// Kinds of token a playlist line splits into: tag indicator and tag, colon, comma and
            /// equal-sign separators, plain and quoted strings, numbers, and end of input.
            /// </summary>
            public enum TokenType
            {
                TagIndicator,
                Tag,
                Colon,
                Comma,
                String,
                QuotedString,
                Number,
                Eof,
                EqualSign
            }
        }

        /// <summary>
        /// Unknown comes last (3), so a default WaveChunkType is RIFF, not Unknown.
        /// </summary>
        internal enum WaveChunkType
        {
            RIFF,
            DATA,
            FMT,
            Unknown
        }

        /// <summary>
        /// Matroska is 0, so it is also the default document type.
        /// </summary>
        public enum EbmlDocumentType
        {
            Matroska,
            WebM
        }

        /// <summary>
        /// Each member names an EBML or Matroska element by position: Root is 0, Ebml 1,
        /// EbmlVersion 2 and so on. These small numbers are not the element IDs stored in a file,
        /// so reading and writing need a separate ID mapping, and inserting a member renumbers
        /// every later one.
        /// </summary>
        public enum ElementType
        {
            /// <summary>
            /// In the comments below, the number of dashes gives the nesting depth of the group
            /// that follows, and a name after ! closes that group.
            /// </summary>
            Root,

            // -10
            Ebml,

            // --20
            EbmlVersion,
            EbmlReadVersion,
            EbmlMaxIdLength,
            EbmlMaxSizeLength,
            DocType,
            DocTypeVersion,
            DocTypeReadVersion,
            // !EBML

            // -30
            Void,
            /// <summary>
            /// Void is 9 and Crc32 is 10; the seven Ebml header children before them take the
            /// values 2 to 8.
            /// </summary>
            Crc32,
            // !VOID, !Crc32

            // -31
            SignatureSlot,

            // --32
            SignatureAlgo,
            SignatureHash,
            SignaturePublicKey,
            Signature,
            SignatureElements,

            // ---33
            SignatureElementList,

            // ----34
            SignedElement,
            // !SignatureSlot

            // -40
            Segment,
            SeekHead,

            // --41
            Seek,

            // ---42
            SeekId,
            SeekPosition,
            // !Seek
            Info,

            // --43
            SegmentUid,
            SegmentFilename,
            PrevUid,
            PrevFilename,
            NextUid,
            NextFilename,
            SegmentFamily,

            // --44
            ChapterTranslate,

            // ---45
            ChapterTranslateEditionUid,
            ChapterTranslateCodec,
            ChapterTranslateId,
            // !ChapterTranslate
            TimecodeScale,
            Duration,
            DateUtc,
            Title,
            MuxingApp,
            WritingApp,
            // !Info

            // -45
            Cluster,

            // --46
            Timecode,

            // --47
            SilentTracks,

            // ---48
            SilentTrackNumber,
            Position,
            PrevSize,

            // --49
            SimpleBlock, //binary,

            // --50
            BlockGroup,

            // ---51
            Block, //binary, default,

            // ---52  
            BlockVirtual, //binary,
            BlockAdditions,

            // ---53
            BlockMore,

            // ----54
            BlockAddId,
            BlockAdditional, //binary,

            // ---55
            BlockDuration,
            ReferencePriority, //uinteger, default 0,

            // ---56
            ReferenceBlock,

            // ---57
            ReferenceVirtual,
            CodecState, //binary,
            DiscardPadding,

            // --58
            Slices,

            // ---59
            TimeSlice,

            // ----60
            LaceNumber,

            // -----61
            FrameNumber, //uinteger, default 0,
            BlockAdditionId, //uinteger, default 0,
            Delay, //uinteger, default 0,
            SliceDuration,
            // !TimeSlice
            // !Slices
            // --62
            ReferenceFrame,

            // ---63
            ReferenceOffset,
            ReferenceTimeCode,
            EncryptedBlock, //binary,
            // !BlockGroup
            // !Cluster
            // !Segment

            // -65
            Tracks,

            // --66
            TrackEntry,

            // ---67
            TrackNumber,
            /// <summary>
            /// TrackEntry's children run from TrackNumber to SeekPreRoll, followed by the nested
            /// TrackTranslate, Video, Audio and TrackOperation groups, before the trick-track
            /// members close the entry.
            /// </summary>
            TrackUid,
            TrackType,
            /// <summary>
            /// Trailing comments give the stored data type and the value assumed when the element
            /// is absent; FlagEnabled, FlagDefault and FlagLacing default to 1, and FlagForced
            /// defaults to 0.
            /// </summary>
            FlagEnabled, //uinteger, default 1,
            FlagDefault, //uinteger, default 1,
            FlagForced, //uinteger, default 0,
            FlagLacing, //uinteger, default 1,
            MinCache, //uinteger, default 0,
            MaxCache,
            DefaultDuration,
            DefaultDecodedFieldDuration,
            TrackTimecodeScale,
            TrackOffset, //integer, default 0,
            MaxBlockAdditionId, //uinteger, default 0,
            Name,
            Language, //string, default "eng",
            CodecId,
            CodecPrivate, //binary,
            CodecName,
            AttachmentLink,
            CodecSettings,
            CodecInfoUrl,
            CodecDownloadUrl,
            CodecDecodeAll, //uinteger, default 1,
            TrackOverlay,
            CodecDelay,
            SeekPreRoll, //uinteger, default 0,

            // --68
            TrackTranslate,

            // ---69
            TrackTranslateEditionUid,
            TrackTranslateCodec,
            TrackTranslateTrackId, //binary,
            // !TrackTranslate

            // --70
            Video,
            FlagInterlaced, //uinteger,0,2,
            FieldOrder, //uinteger, 2, 0, 1, 6, 9, 14
            StereoMode, //uinteger default 0
            AlphaMode, //uinteger, default 0
            OldStereoMode,
            PixelWidth,
            PixelHeight,
            PixelCropBottom, //uinteger, default 0
            PixelCropTop, //uinteger, default 0
            PixelCropLeft, //uinteger, default 0
            PixelCropRight, //uinteger, default 0
            DisplayWidth,
            DisplayHeight,
            DisplayUnit, //uinteger, default=0
            AspectRatioType, //uinteger, default=0
            ColourSpace, //binary (4 chars)
            GammaValue,
            FrameRate,

            // ---30
            Colour,
            MatrixCoefficients, //uinteger, default 2
            BitsPerChannel, //uinteger, default 0
            ChromaSubsamplingHorz,
            ChromaSubsamplingVert,
            CbSubsamplingHorz,
            CbSubsamplingVert,
            ChromaSitingHorz, //uinteger, default 0
            ChromaSitingVert, //uinteger, default 0
            Range, //uinteger, default 0
            TransferCharacteristics, //default 2
            Primaries, //uinteger, default 2
            MaxCll, //uinteger, default 0
            MaxFall, //uinteger, default 0

            // ---31
            MasteringMetadata,

            // ----32
            PrimaryRChromaticityX,
            PrimaryRChromaticityY,
            PrimaryGChromaticityX,
            PrimaryGChromaticityY,
            PrimaryBChromaticityX,
            PrimaryBChromaticityY,
            WhitePointChromaticityX,
            WhitePointChromaticityY,
            LuminanceMax,
            LuminanceMin,
            // !MasteringMetadata
            // !Colour
            // !Video
            // -33
            Audio,

            // --34
            SamplingFrequency,
            OutputSamplingFrequency,
            Channels, //uinteger default 1
            ChannelPositions, //binary
            BitDepth,
            // !Audio
            // -100
            TrackOperation,

            // --101
            TrackCombinePlanes,

            // ---102
            TrackPlane,

            // ----103
            TrackPlaneUid,
            TrackPlaneType,
            // !TrackPlane
            // !TrackCombinePlanes
            TrackJoinBlocks,

            // ---104
            TrackJoinUid,
            // !TrackJoinBlocks
            // !TrackOperation
            TrickTrackUid,
            TrickTrackSegmentUid,
            TrickTrackFlag, //uinteger, default 0
            TrickMasterTrackUid,
            TrickMasterTrackSegmentUid,
            // !TrackEntry
            // !Tracks

            // -110
            ContentEncodings,

            // --111
            ContentEncoding,

            // ---112
            ContentEncodingOrder, //uinteger, default 0
            ContentEncodingScope, //uinteger, default 1
            ContentEncodingType, //uinteger, default 0

            // --113
            ContentCompression,

            // ---114
            ContentCompAlgo, //uinteger, default 0
            ContentCompSettings, //binary
            // !ContentCompression
            ContentEncryption,

            // ---115
            ContentEncAlgo, //uinteger, default 0
            ContentEncKeyId, //binary
            ContentSignature, //binary
            ContentSigKeyId, //binary
            ContentSigAlgo,
            ContentSigHashAlgo,
            // !ContentEncryption
            // !ContentEncoding
            // !ContentEncodings
            // !MKV

            // -120
            Cues,

            // --121
            CuePoint,

            // ---122
            CueTime,

            // ---123
            CueTrackPositions,

            // ----124
            CueTrack,
            CueClusterPosition,
            CueRelativePosition, //uinteger
            CueDuration, //uinteger
            CueBlockNumber, //uinteger, default 1
            CueCodecState, //uinteger default 0
            // --125
            CueReference,

            // ---126
            CueRefTime,
            CueRefCluster,
            CueRefNumber, //uinteger default 1
            CueRefCodecState, //uinteger, default 0
            // !CueReference
            // !CueTrackPosition
            // !CuePoint
            // !Cues
            // !MKC
            // !Matroska

            // -110
            Attachments,

            // --111
            AttachedFile,

            // ---112
            FileDescription,
            FileName,
            FileMimeType,
            FileData, //binary
            FileUid,

            // --113
            FileReferral,
            FileUsedStartTime,
            FileUsedEndTime,
            // !AttachedFile
            // !Attachments
            // -115
            Chapters,

            // --116
            EditionEntry,

            // ---117
            EditionUid,
            EditionFlagHidden, //uinteger, default 0
            EditionFlagDefault, //uinteger, default 0
            EditionFlagOrdered, //uinteger, default 0

            // --118
            ChapterAtom,

            // ---119
            ChapterUid,
            ChapterStringUid,
            ChapterTimeStart, //uinteger
            ChapterTimeEnd, //uinteger, default 0
            ChapterFlagHidden, //uinteger, default 0
            ChapterFlagEnabled, //uinteger, default 1
            ChapterSegmentUid, //binary
            ChapterSegmentEditionUid, //uinteger
            ChapterPhysicalEquiv, //uinteger

            // --120
            ChapterTrack,

            // ---121
            ChapterTrackNumber,
            // !ChapterTrack
            // --122
            ChapterDisplay,

            // ---123
            ChapString,
            ChapLanguage, //string, default "eng"
            ChapCountry,
            // !ChapterDisplay

            // --124
            ChapProcess,

            // ---125
            ChapProcessCodecId, //uinteger, default 0
            ChapProcessPrivate, //binary
            ChapProcessCommand,

            // ---126
            ChapProcessTime, //uinteger (0, 1, 2)
            ChapProcessData, //binary

            // !ChapProcessCommand
            // !ChapterProcess
            // !ChapterAtom
            // !EditionEntry
            // !Chapters

            // --180
            Tags,

            // --181
            Tag,

            // ---182
            Targets,
            TargetTypeValue,
            TargetType,
            TagTrackUid,
            TagEditionUid,
            TagChapterUid,
            TagAttachmentUid,

            // ---183
            SimpleTag,

            // ----184
            TagName,
            TagLanguage, //string, default "eng"
            TagDefault, //uinteger, default 1,
            TagString,
            TagBinary,
        }

        /// <summary>
        /// The numbers follow the two lacing bits of a Matroska block's flags byte, so a flags byte
        /// of 0x06 gives (0x06 &gt;&gt; 1) &amp; 3 = 3, which is EbmlLacing; the members are
        /// declared in a different order from their numeric values.
        /// </summary>
        public enum LacingType
        {
            NoLacing = 0,
            XiphLacing = 1,
            EbmlLacing = 3,
            FixedSizeLacing = 2
        }

        /// <summary>
        /// Two-bit layer field of an MPEG audio frame header, where 0 is reserved; for the header
        /// byte 0xFB, (0xFB &gt;&gt; 1) &amp; 3 = 1 gives Layer3.
        /// </summary>
        public enum MpegAudioLayer
        {
            Reserved = 0,
            Layer3 = 1,
            Layer2 = 2,
            Layer1 = 3
        }

        /// <summary>
        /// Two-bit version field: 0 is MPEG 2.5, 1 reserved, 2 MPEG 2 and 3 MPEG 1; for the same
        /// byte 0xFB, (0xFB &gt;&gt; 3) &amp; 3 = 3 gives Version1.
        /// </summary>
        public enum MpegAudioVersion
        {
            Version25 = 0,
            Reserved = 1,
            Version2 = 2,
            Version1 = 3
        }

        /// <summary>
        /// Ok is 0, so a default PopulateResult reads as Ok.
        /// </summary>
        public enum PopulateResult
        {
            Ok,
            ClusterDetected,
            Error
        }

        /// <summary>
        /// Explicitly int-backed with fixed values 0 to 2, so stored numbers stay stable;
        /// UseOneSegment is the default.
        /// </summary>
        public enum SegmentSwitchThreshold : int
        {
            UseOneSegment = 0,
            CreateNewSegmentAfterDurationThreshold = 1,
            CreateNewSegmentAfterWrittenBlocksThreshold = 2
        }

        /// <summary>
        /// Declared without an access modifier, so this enum, like MatroskaCodecType, is internal
        /// to the assembly; None is 0 and is the default.
        /// </summary>
        enum ContentEncodingType
        {
            None = 0,
            Zlib = 1,
            HeaderStripped = 2
        }
        #region Private enums

        enum MatroskaCodecType
        {
            Vp8, Vorbis
        }
        #endregion     
    }
}
