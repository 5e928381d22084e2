/*
 * Translates between the enum identifiers used for MP4 boxes and handlers, their packed
 * four-character numeric codes, and the classes that model each box. One table, htt, serves three
 * lookups: enum to code, code back to enum, and enum to the Type that models the box. A smaller
 * table gives the same two-way code/enum mapping for handler kinds. A third table ties the 16-byte
 * user types carried by uuid boxes to their classes, searched in both directions. All tables are
 * static and built when the type is initialized, and no method here modifies them, so the methods
 * can be called in any order.
 */
using GarriTor.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Declared static because it hosts the GetBoxObjectType extension method on Box, and C# only
    /// allows extension methods in a static, non-generic class.
    /// </summary>
    public static class BoxHeaderUtility
    {
        /// <summary>
        /// Maps 16-byte extended user types to the classes that model those uuid boxes. Array keys
        /// compare by reference under the dictionary's default comparer, so indexing with a freshly
        /// read byte array would never find an entry. FindUuidBoxType and FindUUidBoxBytes
        /// therefore walk every pair and compare contents instead of using the indexer. The field
        /// is public and mutable, so entries added or changed elsewhere affect both lookups.
        /// </summary>
        public static Dictionary<byte[], Type> UuidHandlerDict = new Dictionary<byte[], Type>()
        {
            { new byte[]{0xd4,0x80, 0x7e, 0xf2,0xca,0x39,0x46,0x95,0x8e,0x54,0x26,0xcb,0x9e,0x46,0xa7,0x9f}, typeof(TfrfBox) },
            { new byte[]{0x6d, 0x1d, 0x9b, 0x05, 0x42, 0xd5, 0x44, 0xe6, 0x80, 0xe2, 0x14, 0x1d, 0xaf, 0xf7, 0x57, 0xb2}, typeof(TfxdBox) },
        };

        /// <summary>
        /// Maps each handler kind to its four-character code packed by Utility.CreateType;
        /// GetHandlerType and GetHandlerTypeValue search it in both directions. HandlerType.Unknown
        /// has no entry, which lets it serve as the not-found result of the reverse lookup. The two
        /// attributes only hide the field from IntelliSense and from debugger variable windows;
        /// they do not affect behaviour.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static readonly Dictionary<HandlerType, uint> handlerDict = new Dictionary<HandlerType, uint>()
        {
            { HandlerType.Video, Utility.CreateType('v', 'i', 'd', 'e') },
            { HandlerType.Sound, Utility.CreateType('s', 'o', 'u', 'n') },
            { HandlerType.Hint, Utility.CreateType('h', 'i', 'n', 't') },
            { HandlerType.Meta, Utility.CreateType('m', 'e', 't', 'a') },
            { HandlerType.Alias, Utility.CreateType('a','l','i','s') }
        };

        /// <summary>
        /// Central table keyed by BoxType, where each BoxHeaderEntry pairs the packed
        /// four-character code (ValueType) with the class that models the box (ObjectTypeID).
        /// Several keys share a class: free and skip both use FreeSpaceBox, hvc1 and hev1 use
        /// HevcVisualSampleEntry, and the hint statistics codes use HintValue64 or HintValue32.
        /// That sharing is harmless because the reverse lookup goes by code, not by class. A new
        /// box needs both a BoxType member and an entry here; without the entry, GetHeaderValue
        /// returns 0, GetBoxType never yields it, and its object type falls back to Box. A repeated
        /// key makes the initializer's Add throw, so the first use of this class would fail with
        /// TypeInitializationException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static readonly Dictionary<BoxType, BoxHeaderEntry> htt = new Dictionary<BoxType, BoxHeaderEntry>()
        {
            { BoxType.unkn, new BoxHeaderEntry(Utility.CreateType('u','n','k','n'), typeof(UnsupportedBox)) },
            { BoxType.ftyp, new BoxHeaderEntry(Utility.CreateType('f','t','y','p'), typeof(FileTypeBox)) },
            
            { BoxType.pdin, new BoxHeaderEntry(Utility.CreateType('p','d','i','n'), typeof(UnsupportedBox)) },
            { BoxType.moov, new BoxHeaderEntry(Utility.CreateType('m','o','o','v'), typeof(MovieBox)) },
            { BoxType.mvhd, new BoxHeaderEntry(Utility.CreateType('m','v','h','d'), typeof(MovieHeaderBox)) },
            { BoxType.trak, new BoxHeaderEntry(Utility.CreateType('t','r','a','k'), typeof(TrackBox)) },
            { BoxType.tkhd, new BoxHeaderEntry(Utility.CreateType('t','k','h','d'), typeof(TrackHeaderBox)) },
            { BoxType.tref, new BoxHeaderEntry(Utility.CreateType('t','r','e','f'), typeof(TrackReferenceBox)) },
            { BoxType.edts, new BoxHeaderEntry(Utility.CreateType('e','d','t','s'), typeof(EditBox)) },
            { BoxType.elst, new BoxHeaderEntry(Utility.CreateType('e','l','s','t'), typeof(EditListBox)) },
            { BoxType.mdia, new BoxHeaderEntry(Utility.CreateType('m','d','i','a'), typeof(MediaBox)) },
            { BoxType.mdhd, new BoxHeaderEntry(Utility.CreateType('m','d','h','d'), typeof(MediaHeaderBox)) },
            { BoxType.hdlr, new BoxHeaderEntry(Utility.CreateType('h','d','l','r'), typeof(HandlerReferenceBox)) },
            { BoxType.minf, new BoxHeaderEntry(Utility.CreateType('m','i','n','f'), typeof(MediaInformationBox)) },
            { BoxType.vmhd, new BoxHeaderEntry(Utility.CreateType('v','m','h','d'), typeof(VideoMediaHeaderBox)) },
            { BoxType.smhd, new BoxHeaderEntry(Utility.CreateType('s','m','h','d'), typeof(SoundMediaHeaderBox)) },
            { BoxType.hmhd, new BoxHeaderEntry(Utility.CreateType('h','m','h','d'), typeof(HintMediaHeaderBox)) },
            { BoxType.nmhd, new BoxHeaderEntry(Utility.CreateType('n','m','h','d'), typeof(NullMediaHeaderBox)) },
            { BoxType.dinf, new BoxHeaderEntry(Utility.CreateType('d','i','n','f'), typeof(DataInformationBox)) },
            { BoxType.dref, new BoxHeaderEntry(Utility.CreateType('d','r','e','f'), typeof(DataReferenceBox)) },
            { BoxType.stbl, new BoxHeaderEntry(Utility.CreateType('s','t','b','l'), typeof(SampleTableBox)) },
            { BoxType.stsd, new BoxHeaderEntry(Utility.CreateType('s','t','s','d'), typeof(SampleDescriptionBox)) },
            { BoxType.stts, new BoxHeaderEntry(Utility.CreateType('s','t','t','s'), typeof(TimeToSampleBox)) },
            { BoxType.ctts, new BoxHeaderEntry(Utility.CreateType('c','t','t','s'), typeof(CompositionOffsetBox)) },
            { BoxType.stsc, new BoxHeaderEntry(Utility.CreateType('s','t','s','c'), typeof(SampleToChunkBox)) },
            { BoxType.stsz, new BoxHeaderEntry(Utility.CreateType('s','t','s','z'), typeof(SampleSizeBox)) },
            { BoxType.stz2, new BoxHeaderEntry(Utility.CreateType('s','t','z','2'), typeof(UnsupportedBox)) },
            { BoxType.stco, new BoxHeaderEntry(Utility.CreateType('s','t','c','o'), typeof(ChunkOffsetBox)) },
            { BoxType.co64, new BoxHeaderEntry(Utility.CreateType('c','o','6','4'), typeof(ChunkLargeOffsetBox)) },
            { BoxType.stss, new BoxHeaderEntry(Utility.CreateType('s','t','s','s'), typeof(SyncSampleBox)) },
            { BoxType.stsh, new BoxHeaderEntry(Utility.CreateType('s','t','s','h'), typeof(ShadowSyncSampleBox)) },
            { BoxType.padb, new BoxHeaderEntry(Utility.CreateType('p','a','d','b'), typeof(UnsupportedBox)) },
            { BoxType.stdp, new BoxHeaderEntry(Utility.CreateType('s','t','d','p'), typeof(UnsupportedBox)) },
            { BoxType.sdtp, new BoxHeaderEntry(Utility.CreateType('s','d','t','p'), typeof(SampleDependencyTypeBox)) },
            { BoxType.sbgp, new BoxHeaderEntry(Utility.CreateType('s','b','g','p'), typeof(UnsupportedBox)) },
            { BoxType.sgpd, new BoxHeaderEntry(Utility.CreateType('s','g','p','d'), typeof(UnsupportedBox)) },
            { BoxType.subs, new BoxHeaderEntry(Utility.CreateType('s','u','b','s'), typeof(UnsupportedBox)) },
            { BoxType.fmda, new BoxHeaderEntry(Utility.CreateType('f','m','d','a'), typeof(FragmentedMediaDataBox)) },
            { BoxType.mvex, new BoxHeaderEntry(Utility.CreateType('m','v','e','x'), typeof(MovieExtendsBox)) },
            { BoxType.mehd, new BoxHeaderEntry(Utility.CreateType('m','e','h','d'), typeof(MovieExtendsHeaderBox)) },
            { BoxType.trex, new BoxHeaderEntry(Utility.CreateType('t','r','e','x'), typeof(TrackExtendsBox)) },
            { BoxType.tfdt, new BoxHeaderEntry(Utility.CreateType('t','f','d', 't' ), typeof(TrackFragmentBaseMediaDecodeTimeBox)) },
            { BoxType.tfad, new BoxHeaderEntry(Utility.CreateType('t','f','a','d' ), typeof(TrackFragmentAdjustmentBox)) },
            { BoxType.tfma, new BoxHeaderEntry(Utility.CreateType('t','f','m','a'), typeof(TrackFragmentMediaAdjustmentBox)) },
            { BoxType.ipmc, new BoxHeaderEntry(Utility.CreateType('i','p','m','c'), typeof(UnsupportedBox)) },
            { BoxType.moof, new BoxHeaderEntry(Utility.CreateType('m','o','o','f'), typeof(MovieFragmentBox)) },
            { BoxType.mfhd, new BoxHeaderEntry(Utility.CreateType('m','f','h','d'), typeof(MovieFragmentHeaderBox)) },
            { BoxType.traf, new BoxHeaderEntry(Utility.CreateType('t','r','a','f'), typeof(TrackFragmentBox)) },
            { BoxType.tfhd, new BoxHeaderEntry(Utility.CreateType('t','f','h','d'), typeof(TrackFragmentHeaderBox)) },
            { BoxType.trun, new BoxHeaderEntry(Utility.CreateType('t','r','u','n'), typeof(TrackFragmentRunBox)) },
            { BoxType.mfra, new BoxHeaderEntry(Utility.CreateType('m','f','r','a'), typeof(MovieFragmentRandomAccessBox)) },
            { BoxType.tfra, new BoxHeaderEntry(Utility.CreateType('t','f','r','a'), typeof(TrackFragmentRandomAccessBox)) },
            { BoxType.mfro, new BoxHeaderEntry(Utility.CreateType('m','f','r','o'), typeof(MovieFragmentRandomAccessOffsetBox)) },
            { BoxType.mdat, new BoxHeaderEntry(Utility.CreateType('m','d','a','t'), typeof(MediaDataBox)) },
            { BoxType.free, new BoxHeaderEntry(Utility.CreateType('f','r','e','e'), typeof(FreeSpaceBox)) },
            { BoxType.skip, new BoxHeaderEntry(Utility.CreateType('s','k','i','p'), typeof(FreeSpaceBox)) },
            { BoxType.udta, new BoxHeaderEntry(Utility.CreateType('u','d','t','a' ), typeof(UserDataBox)) },
            { BoxType.cprt, new BoxHeaderEntry(Utility.CreateType('c','p','r','t'), typeof(CopyrightBox)) },
            { BoxType.cenc, new BoxHeaderEntry(Utility.CreateType('©','e','n','c'), typeof(CopyrightBox)) },
            { BoxType.meta, new BoxHeaderEntry(Utility.CreateType('m','e','t','a'), typeof(MetaBox)) },
            { BoxType.iloc, new BoxHeaderEntry(Utility.CreateType('i','l','o','c'), typeof(UnsupportedBox)) },
            { BoxType.ipro, new BoxHeaderEntry(Utility.CreateType('i','p','r','o'), typeof(UnsupportedBox)) },
            { BoxType.sinf, new BoxHeaderEntry(Utility.CreateType('s','i','n','f'), typeof(UnsupportedBox)) },
            { BoxType.frma, new BoxHeaderEntry(Utility.CreateType('f','r','m','a'), typeof(FormatBox)) },
            { BoxType.imif, new BoxHeaderEntry(Utility.CreateType('i','m','i','f'), typeof(UnsupportedBox)) },
            { BoxType.schm, new BoxHeaderEntry(Utility.CreateType('s','c','h','m'), typeof(UnsupportedBox)) },
            { BoxType.schi, new BoxHeaderEntry(Utility.CreateType('s','c','h','i'), typeof(UnsupportedBox)) },
            { BoxType.iinf, new BoxHeaderEntry(Utility.CreateType('i','i','n','f'), typeof(UnsupportedBox)) },
            { BoxType.xml,  new BoxHeaderEntry(Utility.CreateType('x','m','l',' '), typeof(UnsupportedBox)) },
            { BoxType.bxml, new BoxHeaderEntry(Utility.CreateType('b','x','m','l'), typeof(UnsupportedBox)) },
            { BoxType.pitm, new BoxHeaderEntry(Utility.CreateType('p','i','t','m'), typeof(UnsupportedBox)) },
            { BoxType.cslg, new BoxHeaderEntry(Utility.CreateType('c','s','l','g'), typeof(CompositionToDecodeBox)) },
            { BoxType.styp, new BoxHeaderEntry(Utility.CreateType('s','t','y','p'), typeof(SegmentTypeBox)) },
            { BoxType.sidx, new BoxHeaderEntry(Utility.CreateType('s','i','d','x'), typeof(SegmentIndexBox)) },
            { BoxType.uuid, new BoxHeaderEntry(Utility.CreateType('u','u','i','d'), typeof(UuidBox)) },
            { BoxType.iods, new BoxHeaderEntry(Utility.CreateType('i','o','d','s'), typeof(InitialObjectDescriptorBox)) },
            { BoxType.url, new BoxHeaderEntry(Utility.CreateType('u','r','l',' '), typeof(DataEntryUrlBox)) },
            { BoxType.urn, new BoxHeaderEntry(Utility.CreateType('u','r','n',' '), typeof(DataEntryUrnBox)) },
            { BoxType.avc1, new BoxHeaderEntry(Utility.CreateType('a','v','c','1'), typeof(AVC1VisualSampleEntry)) },
            { BoxType.avcC, new BoxHeaderEntry(Utility.CreateType('a','v','c','C'), typeof(AVCConfigurationBox)) },
            { BoxType.hvc1, new BoxHeaderEntry(Utility.CreateType('h','v','c','1'), typeof(HevcVisualSampleEntry)) },
            { BoxType.hev1, new BoxHeaderEntry(Utility.CreateType('h','e','v','1'), typeof(HevcVisualSampleEntry)) },
            { BoxType.hvcC, new BoxHeaderEntry(Utility.CreateType('h','v','c','C'), typeof(HevcConfigurationBox)) },
            { BoxType.av01, new BoxHeaderEntry(Utility.CreateType('a','v','0','1'), typeof(AV1VisualSampleEntry)) },
            { BoxType.av1C, new BoxHeaderEntry(Utility.CreateType('a','v','1','C'), typeof(AV1ConfigurationBox)) },
            { BoxType.btrt, new BoxHeaderEntry(Utility.CreateType('b','t','r','t'), typeof(BitRateBox)) },
            { BoxType.esds, new BoxHeaderEntry(Utility.CreateType('e','s','d','s'), typeof(ESDBox)) },
            { BoxType.mp4a, new BoxHeaderEntry(Utility.CreateType('m','p','4','a'), typeof(MP4AudioSampleEntry)) },
            { BoxType.mp4v, new BoxHeaderEntry(Utility.CreateType('m','p','4','v'), typeof(MP4VisualSampleEntry)) },
            { BoxType.mp4s, new BoxHeaderEntry(Utility.CreateType('m','p','4','s'), typeof(MpegSampleEntry)) },
            { BoxType.mp3, new BoxHeaderEntry(Utility.CreateType('.','m','p','3'), typeof(MP3AudioSampleEntry)) },
            { BoxType.s263, new BoxHeaderEntry(Utility.CreateType('s','2','6','3'), typeof(H263VisualSampleEntry)) },
            { BoxType.d263, new BoxHeaderEntry(Utility.CreateType('d','2','6','3'), typeof(H263DecoderSpecificInfoBox)) },
            { BoxType.samr, new BoxHeaderEntry(Utility.CreateType('s','a','m','r'), typeof(AMRAudioSampleEntry)) },
            { BoxType.sawb, new BoxHeaderEntry(Utility.CreateType('s','a','w','b'), typeof(AMRAudioSampleEntry)) },
            { BoxType.sawp, new BoxHeaderEntry(Utility.CreateType('s','a','w','p'), typeof(AMRWPAudioSampleEntry)) },
            { BoxType.damr, new BoxHeaderEntry(Utility.CreateType('d','a','m','r'), typeof(AMRDecoderSpecificInfoBox)) },
            { BoxType.dawp, new BoxHeaderEntry(Utility.CreateType('d','a','w','p'), typeof(AMRWPDecoderSpecificInfoBox)) },
            { BoxType.rtp, new BoxHeaderEntry(Utility.CreateType('r','t','p',' '), typeof(RtpHintSampleEntry)) },
            { BoxType.rtpo, new BoxHeaderEntry(Utility.CreateType('r','t','p','o'), typeof(Mp4RtpOffsetTlv)) },
            { BoxType.tims, new BoxHeaderEntry(Utility.CreateType('t','i','m','s'), typeof(TimeScaleEntry)) },
            { BoxType.tsro, new BoxHeaderEntry(Utility.CreateType('t','s','r','o'), typeof(TimeOffset)) },
            { BoxType.snro, new BoxHeaderEntry(Utility.CreateType('s','n','r','o'), typeof(SequenceOffset)) },
            { BoxType.hnti, new BoxHeaderEntry(Utility.CreateType('h','n','t','i'), typeof(TrackHintInformation)) },
            { BoxType.sdp, new BoxHeaderEntry(Utility.CreateType('s','d','p',' '), typeof(RtpTrackSdpHintInformation)) },
            { BoxType.hint, new BoxHeaderEntry(Utility.CreateType('h','i','n','t'), typeof(TrackReferenceTypeBox)) },
            { BoxType.cdsc, new BoxHeaderEntry(Utility.CreateType('c','d','s','c'), typeof(TrackReferenceTypeBox)) },
            { BoxType.hind, new BoxHeaderEntry(Utility.CreateType('h','i','n','d'), typeof(TrackReferenceTypeBox)) },
            { BoxType.hinf, new BoxHeaderEntry(Utility.CreateType('h','i','n','f'), typeof(HintStatisticsBox)) },
            { BoxType.trpy, new BoxHeaderEntry(Utility.CreateType('t','r','p','y'), typeof(HintValue64)) },
            { BoxType.nump, new BoxHeaderEntry(Utility.CreateType('n','u','m','p'), typeof(HintValue64)) },
            { BoxType.tpyl, new BoxHeaderEntry(Utility.CreateType('t','p','y','l'), typeof(HintValue64)) },
            { BoxType.dmed, new BoxHeaderEntry(Utility.CreateType('d','m','e','d'), typeof(HintValue64)) },
            { BoxType.dimm, new BoxHeaderEntry(Utility.CreateType('d','i','m','m'), typeof(HintValue64)) },
            { BoxType.drep, new BoxHeaderEntry(Utility.CreateType('d','r','e','p'), typeof(HintValue64)) },
            { BoxType.totl, new BoxHeaderEntry(Utility.CreateType('t','o','t','l'), typeof(HintValue32)) },
            { BoxType.npck, new BoxHeaderEntry(Utility.CreateType('n','p','c','k'), typeof(HintValue32)) },
            { BoxType.tpay, new BoxHeaderEntry(Utility.CreateType('t','p','a','y'), typeof(HintValue32)) },
            { BoxType.tmin, new BoxHeaderEntry(Utility.CreateType('t','m','i','n'), typeof(HintValue32)) },
            { BoxType.tmax, new BoxHeaderEntry(Utility.CreateType('t','m','a','x'), typeof(HintValue32)) },
            { BoxType.pmax, new BoxHeaderEntry(Utility.CreateType('p','m','a','x'), typeof(HintValue32)) },
            { BoxType.dmax, new BoxHeaderEntry(Utility.CreateType('d','m','a','x'), typeof(HintValue32)) },
            { BoxType.maxr, new BoxHeaderEntry(Utility.CreateType('m','a','x','r'), typeof(HintMaxRate)) },
            { BoxType.payt, new BoxHeaderEntry(Utility.CreateType('p','a','y','t'), typeof(HintPayloadID)) },
            { BoxType.cmov, new BoxHeaderEntry(Utility.CreateType('c','m','o','v'), typeof(CompressedMovieBox)) },
            { BoxType.dcom, new BoxHeaderEntry(Utility.CreateType('d','c','o','m'), typeof(DataCompressionBox)) },
            { BoxType.cmvd, new BoxHeaderEntry(Utility.CreateType('c','m','v','d'), typeof(CompressedMovieDataBox)) },
            { BoxType.alis, new BoxHeaderEntry(Utility.CreateType('a','l','i','s'), typeof(DataEntryFileAliasBox)) },
            { BoxType.colr, new BoxHeaderEntry(Utility.CreateType('c','o','l','r'), typeof(ColorParameterBox)) },
            { BoxType.nulx, new BoxHeaderEntry(Utility.CreateType('\0','\0','\0','\0'), typeof(TerminationBox)) },
            { BoxType.wave, new BoxHeaderEntry(Utility.CreateType('w','a','v','e'), typeof(DecompressionParamBox)) },
            { BoxType.tapt, new BoxHeaderEntry(Utility.CreateType('t','a','p','t'), typeof(TrackApertureModeDimensionsBox)) },
            { BoxType.clef, new BoxHeaderEntry(Utility.CreateType('c','l','e','f'), typeof(TrackCleanApertureDimensionsBox)) },
            { BoxType.prof, new BoxHeaderEntry(Utility.CreateType('p','r','o','f'), typeof(TrackProductionApertureDimensionsBox)) },
            { BoxType.enof, new BoxHeaderEntry(Utility.CreateType('e','n','o','f'), typeof(TrackEncodedPixelsDimensionBox)) },
            { BoxType.wide, new BoxHeaderEntry(Utility.CreateType('w','i','d','e'), typeof(WideAtomPlaceholderBox)) },
            { BoxType.tmcd, new BoxHeaderEntry(Utility.CreateType('t','m','c','d'), typeof(TimeCodeSampleDescription)) },
            { BoxType.sowt, new BoxHeaderEntry(Utility.CreateType('s','o','w','t'), typeof(AudioSampleEntry)) },
            { BoxType.lpcm, new BoxHeaderEntry(Utility.CreateType('l','p','c','m'), typeof(AudioSampleEntry)) },
            { BoxType.ulaw, new BoxHeaderEntry(Utility.CreateType('u','l','a','w'), typeof(AudioSampleEntry)) },
            { BoxType.alaw, new BoxHeaderEntry(Utility.CreateType('a','l','a','w'), typeof(AudioSampleEntry)) },
        };


        /// <summary>
        /// Returns the packed four-character code for a box type, or 0 when the type has no entry
        /// in htt. NoInlining, used on every method here, keeps each one as its own call frame
        /// rather than being merged into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetHeaderValue(BoxType t)
        {
            // The ContainsKey guard avoids the KeyNotFoundException the indexer would throw for an
            // unmapped member, at the cost of two hash lookups instead of one.
            if (htt.ContainsKey(t))
                return htt[t].ValueType;
            // 0 marks a BoxType with no table entry, such as a member added to the enum but not to
            // htt.
            return 0;
        }

        /// <summary>
        /// Reverse of GetHeaderValue. No index is kept by code, so each call walks every htt entry.
        /// For example, the code built from 'm','o','o','v' matches the moov entry and yields
        /// BoxType.moov. Any code not present in the table yields BoxType.unkn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BoxType GetBoxType(uint headerVal)
        {
            // Where/Select/ToList gathers every matching key into a list before one is picked. If
            // two entries ever shared a code, the one met first in the dictionary's enumeration
            // would win.
            var result = htt.Where(entry => entry.Value.ValueType == headerVal).Select(entry => entry.Key).ToList();
            if (result.Any())
                return result.First();
            // The not-found result equals the key of the table's own 'unkn' entry, so callers see
            // the same BoxType whether the header held that literal code or any unlisted one.
            return BoxType.unkn;
        }

        /// <summary>
        /// Resolves the class that models a box type: a mapped member gives its ObjectTypeID, for
        /// example skip gives FreeSpaceBox and pdin gives UnsupportedBox. A member with no htt
        /// entry gets typeof(Box).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Type GetBoxObjectType(BoxType t)
        {
            if (htt.ContainsKey(t))
                return htt[t].ObjectTypeID;
            // This fallback differs from BoxType.unkn, which has an entry and therefore resolves
            // to UnsupportedBox rather than Box.
            return typeof(Box);
        }

        /// <summary>
        /// Extension entry point that lets code ask any Box instance for the class its type maps
        /// to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetBoxObjectType(this Box b)
        {
            // b.BoxType has static type BoxType, so overload resolution binds to the private
            // GetBoxObjectType(BoxType) above, not back to this extension; the call does not
            // recurse.
            return (BoxHeaderUtility.GetBoxObjectType(b.BoxType));
        }

        /// <summary>
        /// Reverse lookup over the five handler entries by packed code. For example, a value built
        /// from 'v','i','d','e' gives HandlerType.Video, and a value matching none of the five
        /// gives HandlerType.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HandlerType GetHandlerType(uint handler)
        {
            // Collects all keys whose code equals handler; with distinct values at most one
            // survives, and First takes it.
            var result = handlerDict.Where(entry => entry.Value == handler).Select(entry => entry.Key).ToList();
            if (result.Any())
                return result.First();
            return HandlerType.Unknown;
        }

        /// <summary>
        /// Returns the packed code for a handler kind; HandlerType.Unknown, and any other kind
        /// without an entry, gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetHandlerTypeValue(HandlerType t)
        {
            // Same guarded two-step lookup as GetHeaderValue, so an unmapped key yields 0 instead
            // of throwing.
            if (handlerDict.ContainsKey(t))
                return handlerDict[t];
            return 0;
        }

        /// <summary>
        /// Finds the class registered for a uuid box's 16-byte user type by comparing array
        /// contents, since the array keys would not match by reference. Callers must check the
        /// result for null before using it as a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type FindUuidBoxType(byte[] userType)
        {
            foreach (var pair in UuidHandlerDict)
            {
                // Element-by-element comparison through IsSequenceEqual; the first pair whose
                // bytes match ends the search.
                if (pair.Key.IsSequenceEqual(userType) == true)
                {
                    return pair.Value;
                }
            }

            // null means no registered class for this user type.
            return null;
        }

        /// <summary>
        /// Reverse of FindUuidBoxType: returns the user-type bytes registered for a class. The
        /// match uses Type equality, so only the exact registered type hits; a class derived from
        /// TfrfBox, for example, would not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FindUUidBoxBytes(Type userType)
        {
            foreach (var pair in UuidHandlerDict)
            {
                if (pair.Value == userType)
                {
                    // Returns the very array stored as the dictionary key, not a copy. Changing
                    // its bytes would change the registered user type and alter later
                    // FindUuidBoxType results, so callers that need to modify it should copy it
                    // first.
                    return pair.Key;
                }
            }

            // null for any type without a uuid registration, which includes every class listed
            // only in htt.
            return null;
        }

    }
}
