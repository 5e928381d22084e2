/*
 * Converts between three views of an MP4 box: the BoxType enum value, the 32-bit code stored in a
 * box header, and the .NET class that models the box's contents. A parallel table does the same
 * for media handler kinds. Both tables are static dictionaries built once, when the class is first
 * used, and the methods here only read them. Lookups keyed by an enum value are direct dictionary
 * hits, while lookups keyed by a numeric code scan every entry. A reader can chain GetBoxType and
 * GetBoxObjectType to go from a header code to a class, and GetHeaderValue goes the other way when
 * a header has to be written. On a miss, each lookup returns its own fallback value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor.MP4Toolkit;
using Support;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Every member is static and reads the two tables below, so nothing has to be set up or
    /// created before any method is called.
    /// </summary>
    public class BoxHeaderUtility
    {
        /// <summary>
        /// Handler kinds keyed by enum value, each paired with a code that Utility.CreateType
        /// builds from four characters, the same helper the box table uses. Only five kinds have
        /// entries. Any other HandlerType value, such as Unknown, is absent, which is why
        /// GetHandlerTypeValue needs a fallback. GetHandlerType searches these values in reverse.
        /// </summary>
        static Dictionary<HandlerType, uint> handlerMapping = new Dictionary<HandlerType, uint>()
        {
            { HandlerType.Video, Utility.CreateType('v', 'i', 'd', 'e') },
            { HandlerType.Sound, Utility.CreateType('s', 'o', 'u', 'n') },
            { HandlerType.Hint, Utility.CreateType('h', 'i', 'n', 't') },
            { HandlerType.Meta, Utility.CreateType('m', 'e', 't', 'a') },
            { HandlerType.Alias, Utility.CreateType('a', 'l', 'i', 's') },
        };
        /// <summary>
        /// Central box table. Each BoxType maps to a BoxHeaderEntry that holds the header code
        /// (ValueType) and the class that represents the box (ObjectTypeID). Many kinds share one
        /// class: free and skip both use RawDataBox, the hint statistics codes split between
        /// HintValue64 and HintValue32, and many kinds the toolkit does not model map to
        /// UnsupportedBox. The collection initializer calls Add, so a repeated BoxType key throws
        /// while the type initializes and makes the whole class unusable. Adding a box needs a
        /// BoxType member and an entry here.
        /// </summary>
        static Dictionary<BoxType, BoxHeaderEntry> mapping = new Dictionary<BoxType, BoxHeaderEntry>()
        {
            { BoxType.unkn, new BoxHeaderEntry(Utility.CreateType('u', 'n', 'k', 'n'), typeof(UnsupportedBox)) },
            { BoxType.ftyp, new BoxHeaderEntry(Utility.CreateType('f', 't', 'y', 'p') , typeof(FileTypeBox)) },
            { BoxType.pdin , new BoxHeaderEntry(Utility.CreateType('p', 'd', 'i', 'n') , typeof(UnsupportedBox)) },
            { BoxType.moov , new BoxHeaderEntry(Utility.CreateType('m', 'o', 'o', 'v') , typeof(MovieBox)) },
            { BoxType.mvhd , new BoxHeaderEntry(Utility.CreateType('m', 'v', 'h', 'd') , typeof(MovieHeaderBox)) },
            { BoxType.trak , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'a', 'k') , typeof(TrackBox)) },
            { BoxType.tkhd , new BoxHeaderEntry(Utility.CreateType('t', 'k', 'h', 'd') , typeof(TrackHeaderBox)) },
            { BoxType.tref , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'e', 'f'), typeof(TrackReferenceBox)) },
            { BoxType.edts , new BoxHeaderEntry(Utility.CreateType('e', 'd', 't', 's'), typeof(EditBox)) },
            { BoxType.elst , new BoxHeaderEntry(Utility.CreateType('e', 'l', 's', 't'), typeof(EditListBox)) },
            { BoxType.mdia , new BoxHeaderEntry(Utility.CreateType('m', 'd', 'i', 'a'), typeof(MediaBox)) },
            { BoxType.mdhd , new BoxHeaderEntry(Utility.CreateType('m', 'd', 'h', 'd'), typeof(MediaHeaderBox)) },
            { BoxType.hdlr , new BoxHeaderEntry(Utility.CreateType('h', 'd', 'l', 'r'), typeof(HandlerReferenceBox)) },
            { BoxType.minf , new BoxHeaderEntry(Utility.CreateType('m', 'i', 'n', 'f'), typeof(MediaInformationBox)) },
            { BoxType.vmhd , new BoxHeaderEntry(Utility.CreateType('v', 'm', 'h', 'd'), typeof(VideoMediaHeaderBox)) },
            { BoxType.smhd , new BoxHeaderEntry(Utility.CreateType('s', 'm', 'h', 'd'), typeof(SoundMediaHeaderBox)) },
            { BoxType.hmhd , new BoxHeaderEntry(Utility.CreateType('h', 'm', 'h', 'd'), typeof(HintMediaHeaderBox)) },
            { BoxType.nmhd , new BoxHeaderEntry(Utility.CreateType('n', 'm', 'h', 'd'), typeof(NullMediaHeaderBox)) },
            { BoxType.dinf , new BoxHeaderEntry(Utility.CreateType('d', 'i', 'n', 'f'), typeof(DataInformationBox)) },
            { BoxType.dref , new BoxHeaderEntry(Utility.CreateType('d', 'r', 'e', 'f'), typeof(DataReferenceBox)) },
            { BoxType.stbl , new BoxHeaderEntry(Utility.CreateType('s', 't', 'b', 'l'), typeof(SampleTableBox)) },
            { BoxType.stsd , new BoxHeaderEntry(Utility.CreateType('s', 't', 's', 'd'), typeof(SampleDescriptionBox)) },
            { BoxType.stts , new BoxHeaderEntry(Utility.CreateType('s', 't', 't', 's'), typeof(TimeToSampleBox)) },
            { BoxType.ctts , new BoxHeaderEntry(Utility.CreateType('c', 't', 't', 's'), typeof(CompositionOffsetBox)) },
            { BoxType.stsc , new BoxHeaderEntry(Utility.CreateType('s', 't', 's', 'c'), typeof(SampleToChunkBox)) },
            { BoxType.stsz , new BoxHeaderEntry(Utility.CreateType('s', 't', 's', 'z'), typeof(SampleSizeBox)) },
            { BoxType.stz2 , new BoxHeaderEntry(Utility.CreateType('s', 't', 'z', '2'), typeof(UnsupportedBox)) },
            { BoxType.stco , new BoxHeaderEntry(Utility.CreateType('s', 't', 'c', 'o'), typeof(ChunkOffsetBox)) },
            { BoxType.co64 , new BoxHeaderEntry(Utility.CreateType('c', 'o', '6', '4'), typeof(ChunkLargeOffsetBox)) },
            { BoxType.stss , new BoxHeaderEntry(Utility.CreateType('s', 't', 's', 's'), typeof(SyncSampleBox)) },
            { BoxType.stsh , new BoxHeaderEntry(Utility.CreateType('s', 't', 's', 'h'), typeof(ShadowSyncSampleBox)) },
            { BoxType.padb , new BoxHeaderEntry(Utility.CreateType('p', 'a', 'd', 'b'), typeof(UnsupportedBox)) },
            { BoxType.stdp , new BoxHeaderEntry(Utility.CreateType('s', 't', 'd', 'p'), typeof(UnsupportedBox)) },
            { BoxType.sdtp , new BoxHeaderEntry(Utility.CreateType('s', 'd', 't', 'p'), typeof(SampleDependencyTypeBox)) },
            { BoxType.sbgp , new BoxHeaderEntry(Utility.CreateType('s', 'b', 'g', 'p'), typeof(UnsupportedBox)) },
            { BoxType.sgpd , new BoxHeaderEntry(Utility.CreateType('s', 'g', 'p', 'd'), typeof(UnsupportedBox)) },
            { BoxType.subs , new BoxHeaderEntry(Utility.CreateType('s', 'u', 'b', 's'), typeof(UnsupportedBox)) },
            { BoxType.fmda , new BoxHeaderEntry(Utility.CreateType('f', 'm', 'd', 'a'), typeof(FragmentedMediaDataBox)) },
            { BoxType.mvex , new BoxHeaderEntry(Utility.CreateType('m', 'v', 'e', 'x'), typeof(MovieExtendsBox ))},
            { BoxType.mehd , new BoxHeaderEntry(Utility.CreateType('m', 'e', 'h', 'd'), typeof(MovieExtendsHeaderBox)) },
            { BoxType.trex , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'e', 'x'), typeof(TrackExtendsBox)) },
            { BoxType.tfdt , new BoxHeaderEntry(Utility.CreateType('t', 'f', 'd', 't'), typeof(TrackFragmentBaseMediaDecodeTimeBox)) },
            { BoxType.tfad , new BoxHeaderEntry(Utility.CreateType('t', 'f', 'a', 'd'), typeof(TrackFragmentAdjustmentBox)) },
            { BoxType.tfma , new BoxHeaderEntry(Utility.CreateType('t', 'f', 'm', 'a'), typeof(TrackFragmentMediaAdjustmentBox)) },
            { BoxType.ipmc , new BoxHeaderEntry(Utility.CreateType('i', 'p', 'm', 'c'), typeof(UnsupportedBox)) },
            { BoxType.moof , new BoxHeaderEntry(Utility.CreateType('m', 'o', 'o', 'f'), typeof(MovieFragmentBox)) },
            { BoxType.mfhd , new BoxHeaderEntry(Utility.CreateType('m', 'f', 'h', 'd'), typeof(ReservedUintBox)) },
            { BoxType.traf , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'a', 'f') , typeof(TrackFragmentBox)) },
            { BoxType.tfhd , new BoxHeaderEntry(Utility.CreateType('t', 'f', 'h', 'd') , typeof(TrackFragmentHeaderBox)) },
            { BoxType.trun , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'u', 'n') , typeof(TrackFragmentRunBox)) },
            { BoxType.mfra , new BoxHeaderEntry(Utility.CreateType('m', 'f', 'r', 'a') , typeof(MovieFragmentRandomAccessBox)) },
            { BoxType.tfra , new BoxHeaderEntry(Utility.CreateType('t', 'f', 'r', 'a') , typeof(TrackFragmentRandomAccessBox)) },
            { BoxType.mfro , new BoxHeaderEntry(Utility.CreateType('m', 'f', 'r', 'o') , typeof(MovieFragmentRandomAccessOffsetBox)) },
            { BoxType.mdat , new BoxHeaderEntry(Utility.CreateType('m', 'd', 'a', 't') , typeof(MediaDataBox)) },
            { BoxType.free , new BoxHeaderEntry(Utility.CreateType('f', 'r', 'e', 'e') , typeof(RawDataBox)) },
            { BoxType.skip , new BoxHeaderEntry(Utility.CreateType('s', 'k', 'i', 'p') , typeof(RawDataBox)) },
            { BoxType.udta , new BoxHeaderEntry(Utility.CreateType('u', 'd', 't', 'a') , typeof(UserDataBox)) },
            { BoxType.cprt , new BoxHeaderEntry(Utility.CreateType('c', 'p', 'r', 't') , typeof(LocalizedTextBox)) },
            { BoxType.cenc , new BoxHeaderEntry(Utility.CreateType('©', 'e', 'n', 'c') , typeof(LocalizedTextBox)) },
            { BoxType.meta , new BoxHeaderEntry(Utility.CreateType('m', 'e', 't', 'a') , typeof(RawDataBox2)) },
            { BoxType.iloc , new BoxHeaderEntry(Utility.CreateType('i', 'l', 'o', 'c') , typeof(UnsupportedBox)) },
            { BoxType.ipro , new BoxHeaderEntry(Utility.CreateType('i', 'p', 'r', 'o') , typeof(UnsupportedBox)) },
            { BoxType.sinf , new BoxHeaderEntry(Utility.CreateType('s', 'i', 'n', 'f') , typeof(UnsupportedBox)) },
            { BoxType.frma , new BoxHeaderEntry(Utility.CreateType('f', 'r', 'm', 'a') , typeof(FormatBox)) },
            { BoxType.imif , new BoxHeaderEntry(Utility.CreateType('i', 'm', 'i', 'f') , typeof(UnsupportedBox)) },
            { BoxType.schm , new BoxHeaderEntry(Utility.CreateType('s', 'c', 'h', 'm') , typeof(UnsupportedBox)) },
            { BoxType.schi , new BoxHeaderEntry(Utility.CreateType('s', 'c', 'h', 'i'), typeof(UnsupportedBox)) },
            { BoxType.iinf , new BoxHeaderEntry(Utility.CreateType('i', 'i', 'n', 'f'), typeof(UnsupportedBox)) },
            { BoxType.xml , new BoxHeaderEntry(Utility.CreateType('x', 'm', 'l', ' '), typeof(UnsupportedBox)) },
            { BoxType.bxml , new BoxHeaderEntry(Utility.CreateType('b', 'x', 'm', 'l'), typeof(UnsupportedBox)) },
            { BoxType.pitm , new BoxHeaderEntry(Utility.CreateType('p', 'i', 't', 'm'), typeof(UnsupportedBox)) },
            { BoxType.cslg , new BoxHeaderEntry(Utility.CreateType('c', 's', 'l', 'g'), typeof(CompositionToDecodeBox))},
            { BoxType.styp  , new BoxHeaderEntry(Utility.CreateType('s', 't', 'y', 'p'), typeof(SegmentTypeBox))},
            { BoxType.sidx  , new BoxHeaderEntry(Utility.CreateType('s', 'i', 'd', 'x'), typeof(SegmentIndexBox))},
            { BoxType.uuid  , new BoxHeaderEntry(Utility.CreateType('u', 'u', 'i', 'd') , typeof(BufferedBox))},
            { BoxType.iods , new BoxHeaderEntry(Utility.CreateType('i', 'o', 'd', 's'), typeof(InitialObjectDescriptorBox)) },
            { BoxType.url , new BoxHeaderEntry(Utility.CreateType('u', 'r', 'l', ' '), typeof(DataEntryUrlBox)) },
            { BoxType.urn , new BoxHeaderEntry(Utility.CreateType('u', 'r', 'n', ' '), typeof(DataEntryUrnBox)) },
            { BoxType.avc1 , new BoxHeaderEntry(Utility.CreateType('a', 'v', 'c', '1') , typeof(ParsedVisualSampleEntry)) },
            { BoxType.avcC , new BoxHeaderEntry(Utility.CreateType('a', 'v', 'c', 'C') , typeof(AVCConfigurationBox)) },
            { BoxType.btrt , new BoxHeaderEntry(Utility.CreateType('b', 't', 'r', 't') , typeof(BitRateBox)) },
            { BoxType.esds , new BoxHeaderEntry(Utility.CreateType('e', 's', 'd', 's'), typeof(ESDBox)) },
            { BoxType.mp4a , new BoxHeaderEntry(Utility.CreateType('m', 'p', '4', 'a') , typeof(Mp4AudioSampleEntry))},
            { BoxType.mp4v , new BoxHeaderEntry(Utility.CreateType('m', 'p', '4', 'v') , typeof(MP4VisualSampleEntry))},
            { BoxType.mp4s , new BoxHeaderEntry(Utility.CreateType('m', 'p', '4', 's') , typeof(MpegSampleEntry))},
            { BoxType.mp3 , new BoxHeaderEntry(Utility.CreateType('.', 'm', 'p', '3') , typeof(MP3AudioSampleEntry))},
            { BoxType.s263, new BoxHeaderEntry(Utility.CreateType('s', '2', '6', '3') , typeof(H263VisualSampleEntry))},
            { BoxType.d263 , new BoxHeaderEntry(Utility.CreateType('d', '2', '6', '3') , typeof(H263DecoderSpecificInfoBox))},
            { BoxType.samr , new BoxHeaderEntry(Utility.CreateType('s', 'a', 'm', 'r') , typeof(SamrSampleEntry))},
            { BoxType.sawb , new BoxHeaderEntry(Utility.CreateType('s', 'a', 'w', 'b') , typeof(SamrSampleEntry))},
            { BoxType.sawp , new BoxHeaderEntry(Utility.CreateType('s', 'a', 'w', 'p') , typeof(SawpSampleEntry))},
            { BoxType.damr , new BoxHeaderEntry(Utility.CreateType('d', 'a', 'm', 'r') , typeof(DamrBox))},
            { BoxType.dawp , new BoxHeaderEntry(Utility.CreateType('d', 'a', 'w', 'p') , typeof(AMRWPDecoderSpecificInfoBox))},
            { BoxType.rtp , new BoxHeaderEntry(Utility.CreateType('r', 't', 'p', ' '), typeof(RtpHintSampleEntry)) },
            { BoxType.tims , new BoxHeaderEntry(Utility.CreateType('t', 'i', 'm', 's') , typeof(TimeScaleEntry))},
            { BoxType.tsro , new BoxHeaderEntry(Utility.CreateType('t', 's', 'r', 'o') , typeof(TimeOffset))},
            { BoxType.snro , new BoxHeaderEntry(Utility.CreateType('s', 'n', 'r', 'o') , typeof(SequenceOffset))},
            { BoxType.hnti , new BoxHeaderEntry(Utility.CreateType('h', 'n', 't', 'i'), typeof(TrackHintInformation)) },
            { BoxType.sdp , new BoxHeaderEntry(Utility.CreateType('s', 'd', 'p', ' '), typeof(UrlBox))},
            { BoxType.hint , new BoxHeaderEntry(Utility.CreateType('h', 'i', 'n', 't') , typeof(TrackReferenceTypeBox))},
            { BoxType.cdsc , new BoxHeaderEntry(Utility.CreateType('c', 'd', 's', 'c') , typeof(TrackReferenceTypeBox))},
            { BoxType.hind , new BoxHeaderEntry(Utility.CreateType('h', 'i', 'n', 'd') , typeof(TrackReferenceTypeBox))},
            { BoxType.hinf , new BoxHeaderEntry(Utility.CreateType('h', 'i', 'n', 'f') , typeof(HintStatisticsBox))},
            { BoxType.trpy , new BoxHeaderEntry(Utility.CreateType('t', 'r', 'p', 'y') , typeof(HintValue64))},
            { BoxType.nump , new BoxHeaderEntry(Utility.CreateType('n', 'u', 'm', 'p') , typeof(HintValue64))},
            { BoxType.tpyl , new BoxHeaderEntry(Utility.CreateType('t', 'p', 'y', 'l') , typeof(HintValue64))},
            { BoxType.dmed , new BoxHeaderEntry(Utility.CreateType('d', 'm', 'e', 'd') , typeof(HintValue64))},
            { BoxType.dimm , new BoxHeaderEntry(Utility.CreateType('d', 'i', 'm', 'm') , typeof(HintValue64))},
            { BoxType.drep , new BoxHeaderEntry(Utility.CreateType('d', 'r', 'e', 'p') , typeof(HintValue64))},
            { BoxType.totl , new BoxHeaderEntry(Utility.CreateType('t', 'o', 't', 'l') , typeof(HintValue32))},
            { BoxType.npck , new BoxHeaderEntry(Utility.CreateType('n', 'p', 'c', 'k') , typeof(HintValue32))},
            { BoxType.tpay , new BoxHeaderEntry(Utility.CreateType('t', 'p', 'a', 'y') , typeof(HintValue32))},
            { BoxType.tmin , new BoxHeaderEntry(Utility.CreateType('t', 'm', 'i', 'n') , typeof(HintValue32))},
            { BoxType.tmax , new BoxHeaderEntry(Utility.CreateType('t', 'm', 'a', 'x') , typeof(HintValue32))},
            { BoxType.pmax , new BoxHeaderEntry(Utility.CreateType('p', 'm', 'a', 'x') , typeof(HintValue32))},
            { BoxType.dmax , new BoxHeaderEntry(Utility.CreateType('d', 'm', 'a', 'x') , typeof(HintValue32))},
            { BoxType.maxr , new BoxHeaderEntry(Utility.CreateType('m', 'a', 'x', 'r'), typeof(HintMaxRate))},
            { BoxType.payt , new BoxHeaderEntry(Utility.CreateType('p', 'a', 'y', 't'), typeof(HintPayloadID))},
            { BoxType.cmov , new BoxHeaderEntry(Utility.CreateType('c', 'm', 'o', 'v'), typeof(CompressedMovieBox))},
            { BoxType.dcom , new BoxHeaderEntry(Utility.CreateType('d', 'c', 'o', 'm'), typeof(DataCompressionBox))},
            { BoxType.cmvd , new BoxHeaderEntry(Utility.CreateType('c', 'm', 'v', 'd'), typeof(CompressedMovieDataBox))},
            { BoxType.alis , new BoxHeaderEntry(Utility.CreateType('a', 'l', 'i', 's'), typeof(DataEntryFileAliasBox))},
            { BoxType.colr , new BoxHeaderEntry(Utility.CreateType('c', 'o', 'l', 'r'), typeof(ColorParameterBox)) },
            { BoxType.nulx , new BoxHeaderEntry(Utility.CreateType('\0', '\0', '\0', '\0'), typeof(TerminationBox)) },
            { BoxType.wave , new BoxHeaderEntry(Utility.CreateType('w', 'a', 'v', 'e'), typeof(BoxWrapper)) },
            { BoxType.tapt , new BoxHeaderEntry(Utility.CreateType('t', 'a', 'p', 't'), typeof(TrackApertureModeDimensionsBox)) },
            { BoxType.clef , new BoxHeaderEntry(Utility.CreateType('c', 'l', 'e', 'f'), typeof(TrackCleanApertureDimensionsBox)) },
            { BoxType.prof , new BoxHeaderEntry(Utility.CreateType('p', 'r', 'o', 'f'), typeof(UrlStreamBox)) },
            { BoxType.enof , new BoxHeaderEntry(Utility.CreateType('e', 'n', 'o', 'f'), typeof(TrackEncodedPixelsDimensionBox)) },
            { BoxType.wide , new BoxHeaderEntry(Utility.CreateType('w', 'i', 'd', 'e'), typeof(FormattedStringBox)) },
            { BoxType.tmcd , new BoxHeaderEntry(Utility.CreateType('t', 'm', 'c', 'd'), typeof(TimecodeBox)) },
            { BoxType.sowt , new BoxHeaderEntry(Utility.CreateType('s', 'o', 'w', 't'), typeof(AudioSampleEntry)) },
            { BoxType.lpcm , new BoxHeaderEntry(Utility.CreateType('l', 'p', 'c', 'm'), typeof(AudioSampleEntry)) },
            { BoxType.ulaw , new BoxHeaderEntry(Utility.CreateType('u', 'l', 'a', 'w'), typeof(AudioSampleEntry)) },
            { BoxType.alaw , new BoxHeaderEntry(Utility.CreateType('a', 'l', 'a', 'w'), typeof(AudioSampleEntry)) },
        };
        /// <summary>
        /// Enum-to-code lookup, for when a header value must be produced for a known box kind.
        /// </summary>
        public static uint GetHeaderValue(BoxType t)
        {
            // Checking ContainsKey before indexing avoids the KeyNotFoundException the indexer
            // would throw for a BoxType that has no entry.
            if (mapping.ContainsKey(t))
            {
                return mapping[t].ValueType;
            }
            // A BoxType without a table entry yields 0 instead of an exception, so a caller that
            // must detect a miss has to test the result for 0.
            return 0;
        }
        /// <summary>
        /// Code-to-enum lookup for a header value read from a stream. For example, a value equal to
        /// the code built from 'm','o','o','v' returns BoxType.moov, and GetBoxObjectType then
        /// gives MovieBox.
        /// </summary>
        public static BoxType GetBoxType(uint headerVal)
        {
            // The query is deferred. Each time it is enumerated it scans every entry in the table,
            // comparing ValueType with headerVal. Count() enumerates it once and First()
            // enumerates it again, so a hit can cost up to two passes over the table.
            var boxTypes = from entry in mapping
                           where
                            entry.Value.ValueType == headerVal
                           select entry.Key;
            // No match means the code is not in the table. Returning unkn sends the box to
            // UnsupportedBox through the unkn entry, not to the generic Box fallback of
            // GetBoxObjectType.
            if (boxTypes.Count() == 0)
            {
                return BoxType.unkn;
            }
            else
            {
                // If several entries shared one code, which of them is returned would depend on
                // the dictionary's enumeration order. Dictionary does not guarantee that order, so
                // codes should stay distinct across entries.
                return boxTypes.First();
            }
        }
        /// <summary>
        /// Chooses the class recorded in ObjectTypeID for boxes of kind t. The result is a Type, so
        /// creating an instance of it is left to the caller.
        /// </summary>
        public static Type GetBoxObjectType(BoxType t)
        {
            // Same guarded lookup as GetHeaderValue, so an unmapped kind reaches the fallback
            // below instead of throwing.
            if (mapping.ContainsKey(t))
            {
                return mapping[t].ObjectTypeID;
            }
            // Enum values with no entry fall back to the Box base type. The two paths differ: an
            // unknown header code becomes unkn and maps to UnsupportedBox, while an unmapped enum
            // value gets Box.
            return typeof(Box);
        }
        /// <summary>
        /// Overload that reads the kind from an existing box. A null b throws
        /// NullReferenceException when its Type is read.
        /// </summary>
        public static Type GetBoxObjectType(Box b)
        {
            // Delegates to the BoxType overload, so the same Box fallback applies to a box whose
            // Type has no entry.
            return GetBoxObjectType(b.Type);
        }
        /// <summary>
        /// Maps a handler code back to its HandlerType by scanning the five-entry handlerMapping.
        /// For example, the code built from 'v','i','d','e' yields HandlerType.Video.
        /// </summary>
        public static HandlerType GetHandlerType(uint handler)
        {
            // Uses the same deferred query pattern as GetBoxType: Count() enumerates it once and
            // First() enumerates it again.
            var handlerTypes = from entry in handlerMapping
                               where entry.Value == handler
                               select entry.Key;
            // A code that matches none of the five entries returns HandlerType.Unknown instead of
            // throwing.
            if (handlerTypes.Count() == 0)
            {
                return HandlerType.Unknown;
            }
            else
            {
                // With five distinct values in the table, at most one entry can match, so First()
                // is unambiguous here.
                return handlerTypes.First();
            }
        }
        /// <summary>
        /// Handler enum-to-code lookup. For example, HandlerType.Sound returns the code built from
        /// 's','o','u','n'.
        /// </summary>
        public static uint GetHandlerTypeValue(HandlerType t)
        {
            // The guard keeps the indexer from throwing for handler kinds that have no entry.
            if (handlerMapping.ContainsKey(t))
            {
                return handlerMapping[t];
            }
            // Unknown, and any other HandlerType without an entry, yields 0, in the same way as
            // GetHeaderValue does for box kinds.
            return 0;
        }
    }
}
