/*
 * Keeps a fixed table that ties each element kind to its identifier bytes, a paired element class,
 * an optional default value, a version range and a WebM support flag, and answers lookups over
 * that table. The static constructor fills a local list once and only then publishes it through
 * IdMap, so every lookup runs against the finished list. Both Find overloads scan that list from
 * the front and stop at the first hit, so the order of the adds is part of the behaviour.
 * Instantiate turns a list of kinds into new elements through Find by kind. The generic Find
 * extension searches a list of elements that already exists, by kind.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GarriTor.Container.Elements;

namespace GarriTor.Container
{
    /// <summary>
    /// The class holds one shared table, and the runtime runs the static constructor once, before
    /// the first access to IdMap or the first call to any method here. If building the table
    /// throws, that access and every later one throw TypeInitializationException, and IdMap is
    /// never assigned.
    /// </summary>
    public static class ElementIdMap
    {
        /// <summary>
        /// Table of every known element, filled once by the static constructor. Lookups scan it
        /// from the front, so when two entries could match, the earlier one wins and the list order
        /// matters. The list itself stays open to change by any caller.
        /// </summary>
        public static readonly List<ElementMap> IdMap;

        /// <summary>
        /// Linear scan by element kind that returns the first entry whose ElementId equals the
        /// argument, or null if none does. Each kind is added once in the table, so the first hit
        /// is the only one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ElementMap Find(ElementType elementId)
        {
            // The list is not indexed by kind, so the cost grows with position.
            // Find(ElementType.Ebml) stops after two comparisons, while a kind added near the end,
            // such as TagString, is compared against almost the whole table first.
            foreach(ElementMap e in IdMap)
            {
                // This is plain enum equality, so only the ElementId field decides the hit.
                // IdData, the version fields and the WebM flag play no part in this lookup.
                if (e.ElementId == elementId)
                    return e;
            }
            // The loop reaches this line only for a kind that has no add in the static
            // constructor, and callers must test for null before they use the result.
            return null;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose IsMatch accepts the raw identifier bytes,
        /// or null if none does. Because the scan stops at the first acceptance, moving entries in
        /// the table can change which entry a byte sequence resolves to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ElementMap Find(byte[] idData)
        {
            // The order and the stopping rule are the same as in the lookup by kind, but each
            // entry is tested with IsMatch. The bytes alone pick the entry, and ElementId plays no
            // part.
            foreach (ElementMap e in IdMap)
            {
                if (e.IsMatch(idData))
                    return e;
            }
            // A null result means no entry accepted idData. An identifier this table does not know
            // comes back to the caller as null, not as an exception from this method.
            return null;
        }

        /// <summary>
        /// Creates one new element for each requested kind, in the same order as the arguments, so
        /// results can be matched to their arguments by position. No arguments give an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ElementBase> Instantiate(params ElementType[] elementIds)
        {
            // Each call makes a new list, so the caller owns it, and changing it touches neither
            // the table nor earlier results. Calling with no arguments passes an empty array.
            // Passing null explicitly as the array throws when the loop reads elementIds.Length.
            List<ElementBase> ret = new List<ElementBase>();
            // Every kind passed here must have a table entry. Find returns null for an unknown
            // kind, and the Instantiate call on that null throws before anything is returned.
            for (int i = 0; i < elementIds.Length; i++)
                ret.Add(Find(elementIds[i]).Instantiate());
            // Example: Instantiate(ElementType.Cluster, ElementType.Timecode) gives a list of two,
            // with index 0 from the Cluster entry and index 1 from the Timecode entry. Repeating a
            // kind in the arguments adds one list item per repeat.
            return ret;
        }

        /// <summary>
        /// Extension that returns the first element in the list whose map entry has the given kind.
        /// It returns null when no element has that kind, and also when the first such element is
        /// not a T, because "as" does not throw on a type mismatch. It never looks past the first
        /// element of that kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Find<T>(this List<ElementBase> elements, ElementType elementType) where T : ElementBase
        {
            // Here elements.Find binds to List<T>.Find, because an instance method wins over an
            // extension method of the same name, so this call does not recurse. Each element's Id
            // must be non-null, because the predicate reads Id.ElementId on every element it tests
            // before a hit. Example: for a list holding an element made from the Timecode entry,
            // which pairs with ElementUInt, Find<ElementUInt>(ElementType.Timecode) returns that
            // element, while Find<ElementFloat> with the same kind returns null.
            return elements.Find(i => i.Id.ElementId == elementType) as T;
        }

        #region map data
#pragma warning disable CS0219, CA1707, CSE0001
        /// <summary>
        /// Builds the whole table into a local list and publishes it to IdMap only at the end. Each
        /// entry pairs a kind with its identifier bytes, the element class that Instantiate
        /// creates, an optional default value, a format version range and a WebM support flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ElementIdMap()
        {
            // Entries are grouped by nesting level of the format. Within the file, their position
            // only matters through the first-match rule of the byte lookup.
            List<ElementMap> tmp = new List<ElementMap>();

            #region Root Level
            // This entry's bytes are not a format identifier read from files. It sits first, so
            // any byte lookup that it accepts resolves to it before any other entry.
            tmp.Add(new ElementMap() { ElementId = ElementType.Root, IdData = new byte[] { 0x10, 0x10, 0x10, 0x10 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // Ebml is the second entry and has four identifier bytes. That is the longest length
            // in this table, where each IdData array holds one to four bytes.
            tmp.Add(new ElementMap() { ElementId = ElementType.Ebml, IdData = new byte[] { 0x1A, 0x45, 0xDF, 0xA3 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            #endregion

            #region EBML Level
            // The UInt64 cast makes the boxed default a UInt64, as for every ElementUInt default
            // in this table. A bare 1 would box as an Int32 and no longer match the ElementUInt
            // entries around it.
            tmp.Add(new ElementMap() { ElementId = ElementType.EbmlVersion, IdData = new byte[] { 0x42, 0x86 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.EbmlReadVersion, IdData = new byte[] { 0x42, 0xF7 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.EbmlMaxIdLength, IdData = new byte[] { 0x42, 0xF2 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)4, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.EbmlMaxSizeLength, IdData = new byte[] { 0x42, 0xF3 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)8, MinimumVersion = 1 });
            // The default value comes from the string resource table rather than a literal. The
            // numeric key only selects an entry in StringResources.
            tmp.Add(new ElementMap() { ElementId = ElementType.DocType, IdData = new byte[] { 0x42, 0x82 }, Corresponder = typeof(ElementString), DefaultParameter = StringResources.A(40848), MinimumVersion = 1 });
            // DocTypeVersion and DocTypeReadVersion repeat the default of 1 used by EbmlVersion
            // and EbmlReadVersion, and each one is boxed separately.
            tmp.Add(new ElementMap() { ElementId = ElementType.DocTypeVersion, IdData = new byte[] { 0x42, 0x87 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.DocTypeReadVersion, IdData = new byte[] { 0x42, 0x85 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            // Void leaves both DefaultParameter and WebMSupported unset, so those two keep
            // whatever ElementMap gives them when they are not assigned.
            tmp.Add(new ElementMap() { ElementId = ElementType.Void, IdData = new byte[] { 0xEC }, Corresponder = typeof(ElementBinary), MinimumVersion = 1 });
            // Crc32 is the first entry to set WebMSupported. From here on, entries either set it
            // to false, set it to true, or leave it out as the entries above do.
            tmp.Add(new ElementMap() { ElementId = ElementType.Crc32, IdData = new byte[] { 0xBF }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // SignatureSlot through SignedElement are eight entries in a row that all carry
            // MinimumVersion = -1 and WebMSupported = false, so any check on either property
            // treats the whole group alike.
            tmp.Add(new ElementMap() { ElementId = ElementType.SignatureSlot, IdData = new byte[] { 0x1B, 0x53, 0x86, 0x67 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = -1, WebMSupported = false });
            // SignatureAlgo and SignatureHash pair with ElementUInt but box no default, unlike the
            // ElementUInt entries of the EBML group above them.
            tmp.Add(new ElementMap() { ElementId = ElementType.SignatureAlgo, IdData = new byte[] { 0x7E, 0x8A }, Corresponder = typeof(ElementUInt), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SignatureHash, IdData = new byte[] { 0x7E, 0x9A }, Corresponder = typeof(ElementUInt), MinimumVersion = -1, WebMSupported = false });
            // SignaturePublicKey, Signature and SignedElement pair with ElementBinary, while
            // SignatureElements and SignatureElementList, added between the last two of them, pair
            // with ElementMasterElement.
            tmp.Add(new ElementMap() { ElementId = ElementType.SignaturePublicKey, IdData = new byte[] { 0x7E, 0xA5 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Signature, IdData = new byte[] { 0x7E, 0xB5 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SignatureElements, IdData = new byte[] { 0x7E, 0x5B }, Corresponder = typeof(ElementMasterElement), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SignatureElementList, IdData = new byte[] { 0x7E, 0x7B }, Corresponder = typeof(ElementMasterElement), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SignedElement, IdData = new byte[] { 0x65, 0x32 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            #endregion

            #region Segment Level
            // Segment is the only four-byte entry that pairs with a class other than
            // ElementMasterElement. It uses ElementSegment.
            tmp.Add(new ElementMap() { ElementId = ElementType.Segment, IdData = new byte[] { 0x18, 0x53, 0x80, 0x67 }, Corresponder = typeof(ElementSegment), MinimumVersion = 1 });
            // SeekHead and Info sit in the Segment region, but no entry records a parent, so these
            // regions are the only record of nesting in the table.
            tmp.Add(new ElementMap() { ElementId = ElementType.SeekHead, IdData = new byte[] { 0x11, 0x4D, 0x9B, 0x74 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.Info, IdData = new byte[] { 0x15, 0x49, 0xA9, 0x66 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            #endregion

            #region SeekHead Level
            tmp.Add(new ElementMap() { ElementId = ElementType.Seek, IdData = new byte[] { 0x4D, 0xBB }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // SeekId pairs with ElementSeekId, a class that no other entry uses, while
            // SeekPosition next to it uses the generic ElementUInt.
            tmp.Add(new ElementMap() { ElementId = ElementType.SeekId, IdData = new byte[] { 0x53, 0xAB }, Corresponder = typeof(ElementSeekId), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.SeekPosition, IdData = new byte[] { 0x53, 0xAC }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            #endregion

            #region Info Level
            // Most Info entries set WebMSupported = false. TimecodeScale, Duration, DateUtc,
            // MuxingApp and WritingApp leave it unset.
            tmp.Add(new ElementMap() { ElementId = ElementType.SegmentUid, IdData = new byte[] { 0x73, 0xA4 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SegmentFilename, IdData = new byte[] { 0x73, 0x84 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            // PrevUid and NextUid have three-byte identifiers that differ only in their first
            // byte. The two filename entries differ in their first and third bytes.
            tmp.Add(new ElementMap() { ElementId = ElementType.PrevUid, IdData = new byte[] { 0x3C, 0xB9, 0x23 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrevFilename, IdData = new byte[] { 0x3C, 0x83, 0xAB }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.NextUid, IdData = new byte[] { 0x3E, 0xB9, 0x23 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.NextFilename, IdData = new byte[] { 0x3E, 0x83, 0xBB }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SegmentFamily, IdData = new byte[] { 0x44, 0x44 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // ChapterTranslate and its three children share the first byte 0x69. They use the same
            // second bytes as the TrackTranslate group further down, which starts with 0x66.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTranslate, IdData = new byte[] { 0x69, 0x24 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTranslateEditionUid, IdData = new byte[] { 0x69, 0xFC }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTranslateCodec, IdData = new byte[] { 0x69, 0xBF }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTranslateId, IdData = new byte[] { 0x69, 0xA5 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // The default scale is 1000000, so a Timecode value of 5 stands for 5 × 1000000 =
            // 5000000 scale units when the default applies.
            tmp.Add(new ElementMap() { ElementId = ElementType.TimecodeScale, IdData = new byte[] { 0x2A, 0xD7, 0xB1 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1000000, MinimumVersion = 1 });
            // Duration pairs with ElementFloat and, unlike TimecodeScale above it, sets no
            // default.
            tmp.Add(new ElementMap() { ElementId = ElementType.Duration, IdData = new byte[] { 0x44, 0x89 }, Corresponder = typeof(ElementFloat), MinimumVersion = 1 });
            // DateUtc uses ElementDateUtc, a class that no other entry in the table uses.
            tmp.Add(new ElementMap() { ElementId = ElementType.DateUtc, IdData = new byte[] { 0x44, 0x61 }, Corresponder = typeof(ElementDateUtc), MinimumVersion = 1 });
            // Title sets WebMSupported = false, while MuxingApp and WritingApp, which also pair
            // with ElementUtf8, leave it unset.
            tmp.Add(new ElementMap() { ElementId = ElementType.Title, IdData = new byte[] { 0x7B, 0xA9 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.MuxingApp, IdData = new byte[] { 0x4D, 0x80 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.WritingApp, IdData = new byte[] { 0x57, 0x41 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1 });
            #endregion

            #region Cluster Level
            // Cluster has a four-byte identifier and pairs with ElementMasterElement, as Tracks,
            // Cues and the other four-byte entries after Segment do.
            tmp.Add(new ElementMap() { ElementId = ElementType.Cluster, IdData = new byte[] { 0x1F, 0x43, 0xB6, 0x75 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.Timecode, IdData = new byte[] { 0xE7 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            // SilentTracks is a two-byte container, and its only child here, SilentTrackNumber,
            // follows it directly in the same region.
            tmp.Add(new ElementMap() { ElementId = ElementType.SilentTracks, IdData = new byte[] { 0x58, 0x54 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.SilentTrackNumber, IdData = new byte[] { 0x58, 0xD7 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Position, IdData = new byte[] { 0xA7 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrevSize, IdData = new byte[] { 0xAB }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            // SimpleBlock sets MinimumVersion = 2 and WebMSupported = true explicitly. It pairs
            // with ElementSimpleBlock, a class that no other entry uses.
            tmp.Add(new ElementMap() { ElementId = ElementType.SimpleBlock, IdData = new byte[] { 0xA3 }, Corresponder = typeof(ElementSimpleBlock), MinimumVersion = 2, WebMSupported = true });
            // BlockGroup is a one-byte container. The length of an identifier in this table does
            // not follow from whether a kind pairs with ElementMasterElement.
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockGroup, IdData = new byte[] { 0xA0 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            #endregion

            #region BlockGroup Level
            // Block pairs with ElementBlock, which no other entry uses, while BlockVirtual beside
            // it is stored as ElementBinary.
            tmp.Add(new ElementMap() { ElementId = ElementType.Block, IdData = new byte[] { 0xA1 }, Corresponder = typeof(ElementBlock), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockVirtual, IdData = new byte[] { 0xA2 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockAdditions, IdData = new byte[] { 0x75, 0xA1 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockMore, IdData = new byte[] { 0xA6 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            // BlockAddId boxes a default of 1, and ReferencePriority below boxes 0. A boxed 0 is
            // still a default that is set, unlike BlockDuration between them, which sets none.
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockAddId, IdData = new byte[] { 0xEE }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockAdditional, IdData = new byte[] { 0xA5 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockDuration, IdData = new byte[] { 0x9B }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferencePriority, IdData = new byte[] { 0xFA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // ReferenceBlock pairs with the signed ElementInt and sets no default. Of the four
            // ElementInt entries, only TrackOffset boxes one.
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferenceBlock, IdData = new byte[] { 0xFB }, Corresponder = typeof(ElementInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferenceVirtual, IdData = new byte[] { 0xFD }, Corresponder = typeof(ElementInt), MinimumVersion = -1, WebMSupported = false });
            // CodecState carries MinimumVersion 2, as SimpleBlock does, together with
            // WebMSupported false.
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecState, IdData = new byte[] { 0xA4 }, Corresponder = typeof(ElementBinary), MinimumVersion = 2, WebMSupported = false });
            // DiscardPadding pairs MinimumVersion 4 with an explicit WebMSupported = true.
            // CodecDelay and SeekPreRoll in the TrackEntry region carry the same pair.
            tmp.Add(new ElementMap() { ElementId = ElementType.DiscardPadding, IdData = new byte[] { 0x75, 0xA2 }, Corresponder = typeof(ElementInt), MinimumVersion = 4, WebMSupported = true });
            // Slices is a one-byte container, and its child TimeSlice opens the next region.
            tmp.Add(new ElementMap() { ElementId = ElementType.Slices, IdData = new byte[] { 0x8E }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            #endregion

            #region TimeSlice Level
            tmp.Add(new ElementMap() { ElementId = ElementType.TimeSlice, IdData = new byte[] { 0xE8 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // LaceNumber boxes a default of 0 and carries MinimumVersion 1, unlike the four
            // entries after it.
            tmp.Add(new ElementMap() { ElementId = ElementType.LaceNumber, IdData = new byte[] { 0xCC }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            // FrameNumber through SliceDuration are four ElementUInt entries in a row. Each boxes
            // a default of 0, carries MinimumVersion -1 and leaves WebMSupported unset.
            tmp.Add(new ElementMap() { ElementId = ElementType.FrameNumber, IdData = new byte[] { 0xCD }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.BlockAdditionId, IdData = new byte[] { 0xCB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.Delay, IdData = new byte[] { 0xCE }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.SliceDuration, IdData = new byte[] { 0xCF }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1 });
            // ReferenceFrame, ReferenceOffset and ReferenceTimeCode are the only entries with
            // MinimumVersion = 0. OldStereoMode uses 0 only as its MaximumVersion.
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferenceFrame, IdData = new byte[] { 0xC8 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 0, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferenceOffset, IdData = new byte[] { 0xC9 }, Corresponder = typeof(ElementUInt), MinimumVersion = 0, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ReferenceTimeCode, IdData = new byte[] { 0xCA }, Corresponder = typeof(ElementUInt), MinimumVersion = 0, WebMSupported = false });
            // EncryptedBlock closes the region with MinimumVersion -1 and WebMSupported false,
            // like BlockVirtual and ReferenceVirtual above it.
            tmp.Add(new ElementMap() { ElementId = ElementType.EncryptedBlock, IdData = new byte[] { 0xAF }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            #endregion

            #region Tracks Level
            tmp.Add(new ElementMap() { ElementId = ElementType.Tracks, IdData = new byte[] { 0x16, 0x54, 0xAE, 0x6B }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // TrackEntry is a one-byte container. Every entry from TrackNumber through
            // ContentSigHashAlgo sits in the TrackEntry region, and that includes the Video,
            // Audio, TrackOperation and ContentEncodings runs, which have no regions of their own.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackEntry, IdData = new byte[] { 0xAE }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            #endregion

            #region TrackEntry Level
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackNumber, IdData = new byte[] { 0xD7 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackUid, IdData = new byte[] { 0x73, 0xC5 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            // TrackType uses ElementTrackType, which no other entry uses, while TrackNumber and
            // TrackUid beside it use ElementUInt.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackType, IdData = new byte[] { 0x83 }, Corresponder = typeof(ElementTrackType), MinimumVersion = 1 });
            // FlagEnabled, FlagDefault and FlagLacing box a default of 1, and FlagForced boxes 0.
            // Of these four, only FlagEnabled sets MinimumVersion 2 and an explicit WebMSupported
            // = true.
            tmp.Add(new ElementMap() { ElementId = ElementType.FlagEnabled, IdData = new byte[] { 0xB9 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 2, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.FlagDefault, IdData = new byte[] { 0x88 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.FlagForced, IdData = new byte[] { 0x55, 0xAA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.FlagLacing, IdData = new byte[] { 0x9C }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            // MinCache boxes a default of 0, while MaxCache after it sets none.
            tmp.Add(new ElementMap() { ElementId = ElementType.MinCache, IdData = new byte[] { 0x6D, 0xE7 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.MaxCache, IdData = new byte[] { 0x6D, 0xF8 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // DefaultDuration and DefaultDecodedFieldDuration both have three-byte identifiers and
            // no default, and the second of them carries MinimumVersion 4.
            tmp.Add(new ElementMap() { ElementId = ElementType.DefaultDuration, IdData = new byte[] { 0x23, 0xE3, 0x83 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.DefaultDecodedFieldDuration, IdData = new byte[] { 0x23, 0x4E, 0x7A }, Corresponder = typeof(ElementUInt), MinimumVersion = 4 });
            // This is one of the float defaults in the table, given as a double (1.0). It pairs with
            // ElementFloat, and it is one of the entries that also sets a MaximumVersion, here 3.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackTimecodeScale, IdData = new byte[] { 0x23, 0x31, 0x4F }, Corresponder = typeof(ElementFloat), DefaultParameter = 1.0, MinimumVersion = 1, MaximumVersion = 3, WebMSupported = false });
            // The default is typed as Int64 to match ElementInt, while the unsigned entries box
            // UInt64. The boxed type of a default has to suit the element class it is given to.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackOffset, IdData = new byte[] { 0x53, 0x7F }, Corresponder = typeof(ElementInt), DefaultParameter = (Int64)0, MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.MaxBlockAdditionId, IdData = new byte[] { 0x55, 0xEE }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // Name pairs with ElementUtf8, while Language after it uses ElementString. This table
            // picks between the two string classes kind by kind.
            tmp.Add(new ElementMap() { ElementId = ElementType.Name, IdData = new byte[] { 0x53, 0x6E }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1 });
            // Language and ChapLanguage share resource key 40868, so both get the same default
            // string. TagLanguage uses a different key.
            tmp.Add(new ElementMap() { ElementId = ElementType.Language, IdData = new byte[] { 0x22, 0xB5, 0x9C }, Corresponder = typeof(ElementString), DefaultParameter = StringResources.A(40868), MinimumVersion = 1 });
            // CodecId uses ElementCodecId, which no other entry uses, and it sets no default.
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecId, IdData = new byte[] { 0x86 }, Corresponder = typeof(ElementCodecId), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecPrivate, IdData = new byte[] { 0x63, 0xA2 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecName, IdData = new byte[] { 0x25, 0x86, 0x88 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.AttachmentLink, IdData = new byte[] { 0x74, 0x46 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // CodecSettings, CodecInfoUrl and CodecDownloadUrl all carry MinimumVersion -1 and
            // WebMSupported false. The first pairs with ElementUtf8 and the other two pair with
            // ElementString.
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecSettings, IdData = new byte[] { 0x3A, 0x96, 0x97 }, Corresponder = typeof(ElementUtf8), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecInfoUrl, IdData = new byte[] { 0x3B, 0x40, 0x40 }, Corresponder = typeof(ElementString), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecDownloadUrl, IdData = new byte[] { 0x26, 0xB2, 0x40 }, Corresponder = typeof(ElementString), MinimumVersion = -1, WebMSupported = false });
            // CodecDecodeAll boxes a default of 1, with MinimumVersion 2 and WebMSupported false.
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecDecodeAll, IdData = new byte[] { 0xAA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 2, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackOverlay, IdData = new byte[] { 0x6F, 0xAB }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CodecDelay, IdData = new byte[] { 0x56, 0xAA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.SeekPreRoll, IdData = new byte[] { 0x56, 0xBB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = true });
            // The TrackTranslate group mirrors the ChapterTranslate group in the Info region: the
            // same classes and the same second identifier bytes, with a different first byte.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackTranslate, IdData = new byte[] { 0x66, 0x24 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackTranslateEditionUid, IdData = new byte[] { 0x66, 0xFC }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackTranslateCodec, IdData = new byte[] { 0x66, 0xBF }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackTranslateTrackId, IdData = new byte[] { 0x66, 0xA5 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // The video entries run from here until Audio, Colour and MasteringMetadata included,
            // and they have no region of their own.
            tmp.Add(new ElementMap() { ElementId = ElementType.Video, IdData = new byte[] { 0xE0 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // The default is a bool to match ElementBool, not a 0 or 1 integer like the other flag
            // entries, which are ElementUInt.
            tmp.Add(new ElementMap() { ElementId = ElementType.FlagInterlaced, IdData = new byte[] { 0x9A }, Corresponder = typeof(ElementBool), DefaultParameter = false, MinimumVersion = 2, WebMSupported = true });
            // FieldOrder boxes a default of 2 and carries MinimumVersion 4. StereoMode and
            // AlphaMode after it box 0, with MinimumVersion 3 and an explicit WebMSupported =
            // true.
            tmp.Add(new ElementMap() { ElementId = ElementType.FieldOrder, IdData = new byte[] { 0x9D }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)2, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.StereoMode, IdData = new byte[] { 0x53, 0xB8 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 3, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.AlphaMode, IdData = new byte[] { 0x53, 0xC0 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 3, WebMSupported = true });
            // This entry sets both a minimum and a maximum version, unlike most entries, which set
            // only a minimum.
            tmp.Add(new ElementMap() { ElementId = ElementType.OldStereoMode, IdData = new byte[] { 0x53, 0xB9 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1, MaximumVersion = 0, WebMSupported = false });
            // PixelWidth and PixelHeight set no default, while the four PixelCrop entries after
            // them each box 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelWidth, IdData = new byte[] { 0xB0 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelHeight, IdData = new byte[] { 0xBA }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelCropBottom, IdData = new byte[] { 0x54, 0xAA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelCropTop, IdData = new byte[] { 0x54, 0xBB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelCropLeft, IdData = new byte[] { 0x54, 0xCC }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.PixelCropRight, IdData = new byte[] { 0x54, 0xDD }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            // DisplayWidth and DisplayHeight set no default, and DisplayUnit and AspectRatioType
            // after them box 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.DisplayWidth, IdData = new byte[] { 0x54, 0xB0 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.DisplayHeight, IdData = new byte[] { 0x54, 0xBA }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.DisplayUnit, IdData = new byte[] { 0x54, 0xB2 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.AspectRatioType, IdData = new byte[] { 0x54, 0xB3 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1 });
            // ColourSpace pairs with ElementBinary, not a numeric class, and sets WebMSupported
            // false.
            tmp.Add(new ElementMap() { ElementId = ElementType.ColourSpace, IdData = new byte[] { 0x2E, 0xB5, 0x24 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // GammaValue and FrameRate both pair with ElementFloat and carry MinimumVersion -1,
            // but only GammaValue sets WebMSupported = false.
            tmp.Add(new ElementMap() { ElementId = ElementType.GammaValue, IdData = new byte[] { 0x2F, 0xB5, 0x23 }, Corresponder = typeof(ElementFloat), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FrameRate, IdData = new byte[] { 0x23, 0x83, 0xE3 }, Corresponder = typeof(ElementFloat), MinimumVersion = -1 });
            // From Colour through LuminanceMin, every entry carries MinimumVersion 4 and
            // WebMSupported false. Only MatrixCoefficients, BitsPerChannel, the two ChromaSiting
            // entries, Range, TransferCharacteristics and Primaries box defaults.
            tmp.Add(new ElementMap() { ElementId = ElementType.Colour, IdData = new byte[] { 0x55, 0xB0 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 4, WebMSupported = false });
            // The default is 2, the same value that TransferCharacteristics and Primaries box
            // below, and BitsPerChannel next to it boxes 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.MatrixCoefficients, IdData = new byte[] { 0x55, 0xB1 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)2, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BitsPerChannel, IdData = new byte[] { 0x55, 0xB2 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = false });
            // The two ChromaSubsampling entries and the two CbSubsampling entries set no default,
            // unlike the ChromaSiting entries that follow them.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChromaSubsamplingHorz, IdData = new byte[] { 0x55, 0xB3 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChromaSubsamplingVert, IdData = new byte[] { 0x55, 0xB4 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CbSubsamplingHorz, IdData = new byte[] { 0x55, 0xB5 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CbSubsamplingVert, IdData = new byte[] { 0x55, 0xB6 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChromaSitingHorz, IdData = new byte[] { 0x55, 0xB7 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChromaSitingVert, IdData = new byte[] { 0x55, 0xB8 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Range, IdData = new byte[] { 0x55, 0xB9 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TransferCharacteristics, IdData = new byte[] { 0x55, 0xBA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)2, MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Primaries, IdData = new byte[] { 0x55, 0xBB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)2, MinimumVersion = 4, WebMSupported = false });
            // MaxCll and MaxFall set no default, though they sit among entries that box one.
            tmp.Add(new ElementMap() { ElementId = ElementType.MaxCll, IdData = new byte[] { 0x55, 0xBC }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.MaxFall, IdData = new byte[] { 0x55, 0xBD }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            // MasteringMetadata is a container, and its ten ElementFloat children follow it. None
            // of those children sets a default.
            tmp.Add(new ElementMap() { ElementId = ElementType.MasteringMetadata, IdData = new byte[] { 0x55, 0xD0 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryRChromaticityX, IdData = new byte[] { 0x55, 0xD1 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryRChromaticityY, IdData = new byte[] { 0x55, 0xD2 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryGChromaticityX, IdData = new byte[] { 0x55, 0xD3 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryGChromaticityY, IdData = new byte[] { 0x55, 0xD4 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryBChromaticityX, IdData = new byte[] { 0x55, 0xD5 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.PrimaryBChromaticityY, IdData = new byte[] { 0x55, 0xD6 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.WhitePointChromaticityX, IdData = new byte[] { 0x55, 0xD7 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.WhitePointChromaticityY, IdData = new byte[] { 0x55, 0xD8 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.LuminanceMax, IdData = new byte[] { 0x55, 0xD9 }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.LuminanceMin, IdData = new byte[] { 0x55, 0xDA }, Corresponder = typeof(ElementFloat), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Audio, IdData = new byte[] { 0xE1 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            // 8000.0 is a double literal, so the boxed default is a double, like the 1.0 of
            // TrackTimecodeScale, the table's other float default. Written as 8000, it would box
            // as an Int32.
            tmp.Add(new ElementMap() { ElementId = ElementType.SamplingFrequency, IdData = new byte[] { 0xB5 }, Corresponder = typeof(ElementFloat), DefaultParameter = 8000.0, MinimumVersion = 1 });
            // OutputSamplingFrequency pairs with ElementFloat, as SamplingFrequency does, but sets
            // no default.
            tmp.Add(new ElementMap() { ElementId = ElementType.OutputSamplingFrequency, IdData = new byte[] { 0x78, 0xB5 }, Corresponder = typeof(ElementFloat), MinimumVersion = 1 });
            // Channels boxes a default of 1 as UInt64, and BitDepth below sets none.
            tmp.Add(new ElementMap() { ElementId = ElementType.Channels, IdData = new byte[] { 0x9F }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChannelPositions, IdData = new byte[] { 0x7D, 0x7B }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.BitDepth, IdData = new byte[] { 0x62, 0x64 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            // TrackOperation through TrackJoinUid are seven entries in a row that all carry
            // MinimumVersion 3 and WebMSupported false.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackOperation, IdData = new byte[] { 0xE2 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackCombinePlanes, IdData = new byte[] { 0xE3 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackPlane, IdData = new byte[] { 0xE4 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackPlaneUid, IdData = new byte[] { 0xE5 }, Corresponder = typeof(ElementUInt), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackPlaneType, IdData = new byte[] { 0xE6 }, Corresponder = typeof(ElementUInt), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackJoinBlocks, IdData = new byte[] { 0xE9 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 3, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrackJoinUid, IdData = new byte[] { 0xED }, Corresponder = typeof(ElementUInt), MinimumVersion = 3, WebMSupported = false });
            // The five Trick entries carry MinimumVersion -1 and do not set WebMSupported. Only
            // TrickTrackFlag boxes a default, which is 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.TrickTrackUid, IdData = new byte[] { 0xC0 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrickTrackSegmentUid, IdData = new byte[] { 0xC1 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrickTrackFlag, IdData = new byte[] { 0xC6 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrickMasterTrackUid, IdData = new byte[] { 0xC7 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.TrickMasterTrackSegmentUid, IdData = new byte[] { 0xC4 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1 });
            // ContentEncodings through ContentSigHashAlgo are fifteen entries in a row that all
            // carry MinimumVersion 1 and WebMSupported false.
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncodings, IdData = new byte[] { 0x6D, 0x80 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncoding, IdData = new byte[] { 0x62, 0x40 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncodingOrder, IdData = new byte[] { 0x50, 0x31 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // ContentEncodingScope is the only entry in this group with a default of 1. Every
            // other default in the group is 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncodingScope, IdData = new byte[] { 0x50, 0x32 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncodingType, IdData = new byte[] { 0x50, 0x33 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // ContentCompression and ContentEncryption are containers, and their children follow
            // in the same order, compression first.
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentCompression, IdData = new byte[] { 0x50, 0x34 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncryption, IdData = new byte[] { 0x50, 0x35 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentCompAlgo, IdData = new byte[] { 0x42, 0x54 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentCompSettings, IdData = new byte[] { 0x42, 0x55 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncAlgo, IdData = new byte[] { 0x47, 0xE1 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // ContentEncKeyId, ContentSignature and ContentSigKeyId pair with ElementBinary and
            // set no default.
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentEncKeyId, IdData = new byte[] { 0x47, 0xE2 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentSignature, IdData = new byte[] { 0x47, 0xE3 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentSigKeyId, IdData = new byte[] { 0x47, 0xE4 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentSigAlgo, IdData = new byte[] { 0x47, 0xE5 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ContentSigHashAlgo, IdData = new byte[] { 0x47, 0xE6 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region Cues Level
            // Cues has a four-byte identifier, and all of its children follow in this one region.
            tmp.Add(new ElementMap() { ElementId = ElementType.Cues, IdData = new byte[] { 0x1C, 0x53, 0xBB, 0x6B }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CuePoint, IdData = new byte[] { 0xBB }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueTime, IdData = new byte[] { 0xB3 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueTrackPositions, IdData = new byte[] { 0xB7 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueTrack, IdData = new byte[] { 0xF7 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueClusterPosition, IdData = new byte[] { 0xF1 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1 });
            // CueRelativePosition and CueDuration carry MinimumVersion 4 and WebMSupported false,
            // unlike CueTime, CueTrack and CueClusterPosition before them.
            tmp.Add(new ElementMap() { ElementId = ElementType.CueRelativePosition, IdData = new byte[] { 0xF0 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueDuration, IdData = new byte[] { 0xB2 }, Corresponder = typeof(ElementUInt), MinimumVersion = 4, WebMSupported = false });
            // CueBlockNumber boxes a default of 1, and CueCodecState after it boxes 0 with
            // MinimumVersion 2.
            tmp.Add(new ElementMap() { ElementId = ElementType.CueBlockNumber, IdData = new byte[] { 0x53, 0x78 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueCodecState, IdData = new byte[] { 0xEA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 2, WebMSupported = false });
            // CueReference and CueRefTime carry MinimumVersion 2, while the three entries after
            // them carry -1.
            tmp.Add(new ElementMap() { ElementId = ElementType.CueReference, IdData = new byte[] { 0xDB }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 2, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueRefTime, IdData = new byte[] { 0x96 }, Corresponder = typeof(ElementUInt), MinimumVersion = 2, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueRefCluster, IdData = new byte[] { 0x97 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1, WebMSupported = false });
            // CueRefNumber boxes 1 and CueRefCodecState boxes 0, the same defaults as
            // CueBlockNumber and CueCodecState above them.
            tmp.Add(new ElementMap() { ElementId = ElementType.CueRefNumber, IdData = new byte[] { 0x53, 0x5F }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.CueRefCodecState, IdData = new byte[] { 0xEB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = -1, WebMSupported = false });
            #endregion

            #region Attachments Level
            // Attachments sets WebMSupported false. So does every entry in the AttachedFile region
            // except the two FileUsed entries, which leave it unset.
            tmp.Add(new ElementMap() { ElementId = ElementType.Attachments, IdData = new byte[] { 0x19, 0x41, 0xA4, 0x69 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region AttachedFile Level
            tmp.Add(new ElementMap() { ElementId = ElementType.AttachedFile, IdData = new byte[] { 0x61, 0xA7 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileDescription, IdData = new byte[] { 0x46, 0x7E }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileName, IdData = new byte[] { 0x46, 0x6E }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            // FileMimeType pairs with ElementString, while FileDescription and FileName use
            // ElementUtf8.
            tmp.Add(new ElementMap() { ElementId = ElementType.FileMimeType, IdData = new byte[] { 0x46, 0x60 }, Corresponder = typeof(ElementString), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileData, IdData = new byte[] { 0x46, 0x5C }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileUid, IdData = new byte[] { 0x46, 0xAE }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // FileReferral, FileUsedStartTime and FileUsedEndTime carry MinimumVersion -1, and
            // only FileReferral sets WebMSupported.
            tmp.Add(new ElementMap() { ElementId = ElementType.FileReferral, IdData = new byte[] { 0x46, 0x75 }, Corresponder = typeof(ElementBinary), MinimumVersion = -1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileUsedStartTime, IdData = new byte[] { 0x46, 0x61 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1 });
            tmp.Add(new ElementMap() { ElementId = ElementType.FileUsedEndTime, IdData = new byte[] { 0x46, 0x62 }, Corresponder = typeof(ElementUInt), MinimumVersion = -1 });
            #endregion

            #region Chapters Level
            // Chapters, EditionEntry, ChapterAtom, ChapterUid, ChapterStringUid, ChapterTimeStart,
            // ChapterDisplay, ChapString and ChapLanguage set WebMSupported = true explicitly.
            // Every other entry from here through ChapProcessData sets false.
            tmp.Add(new ElementMap() { ElementId = ElementType.Chapters, IdData = new byte[] { 0x10, 0x43, 0xA7, 0x70 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = true });
            #endregion

            #region EditionEntry Level
            tmp.Add(new ElementMap() { ElementId = ElementType.EditionEntry, IdData = new byte[] { 0x45, 0xB9 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.EditionUid, IdData = new byte[] { 0x45, 0xBC }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // The three EditionFlag entries each box a default of 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.EditionFlagHidden, IdData = new byte[] { 0x45, 0xBD }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.EditionFlagDefault, IdData = new byte[] { 0x45, 0xDB }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.EditionFlagOrdered, IdData = new byte[] { 0x45, 0xDD }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region ChapterAtom Level
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterAtom, IdData = new byte[] { 0xB6 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = true });
            #endregion

            #region ChapterAtom2Level
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterUid, IdData = new byte[] { 0x73, 0xC4 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = true });
            // ChapterStringUid carries MinimumVersion 3, while every other entry in the region
            // carries 1.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterStringUid, IdData = new byte[] { 0x56, 0x54 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 3, WebMSupported = true });
            // ChapterTimeStart is flagged for WebM and ChapterTimeEnd after it is not. Both pair
            // with ElementUInt and set no default.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTimeStart, IdData = new byte[] { 0x91 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTimeEnd, IdData = new byte[] { 0x92 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // ChapterFlagHidden boxes 0, while ChapterFlagEnabled boxes 1.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterFlagHidden, IdData = new byte[] { 0x98 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterFlagEnabled, IdData = new byte[] { 0x45, 0x98 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterSegmentUid, IdData = new byte[] { 0x6E, 0x67 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterSegmentEditionUid, IdData = new byte[] { 0x6E, 0xBC }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterPhysicalEquiv, IdData = new byte[] { 0x63, 0xC3 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            // ChapterTrack is a one-byte container, and its only child here is ChapterTrackNumber.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTrack, IdData = new byte[] { 0x8F }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterTrackNumber, IdData = new byte[] { 0x89 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region ChapterDisplay Level
            // ChapterDisplay is a one-byte container. ChapString and ChapLanguage inside it are
            // flagged for WebM, and ChapCountry is not.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapterDisplay, IdData = new byte[] { 0x80 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapString, IdData = new byte[] { 0x85 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapLanguage, IdData = new byte[] { 0x43, 0x7C }, Corresponder = typeof(ElementString), DefaultParameter = StringResources.A(40868), MinimumVersion = 1, WebMSupported = true });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapCountry, IdData = new byte[] { 0x43, 0x7E }, Corresponder = typeof(ElementString), MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region ChapProcess Level
            // ChapProcess through ChapProcessData all carry MinimumVersion 1 and WebMSupported
            // false.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcess, IdData = new byte[] { 0x69, 0x44 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcessCodecId, IdData = new byte[] { 0x69, 0x55 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcessPrivate, IdData = new byte[] { 0x45, 0x0D }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            // ChapProcessCommand is a container, and its two children make up the next region.
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcessCommand, IdData = new byte[] { 0x69, 0x11 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region ChapProcessCommand Level
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcessTime, IdData = new byte[] { 0x69, 0x22 }, Corresponder = typeof(ElementUInt), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.ChapProcessData, IdData = new byte[] { 0x69, 0x33 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            #endregion

            #region Tags Level
            // Every entry in the Tags region carries MinimumVersion 1 and WebMSupported false.
            tmp.Add(new ElementMap() { ElementId = ElementType.Tags, IdData = new byte[] { 0x12, 0x54, 0xC3, 0x67 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Tag, IdData = new byte[] { 0x73, 0x73 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.Targets, IdData = new byte[] { 0x63, 0xC0 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            // TargetTypeValue boxes 50, the largest integer default in the Tags region. TargetType
            // after it pairs with ElementString and sets none.
            tmp.Add(new ElementMap() { ElementId = ElementType.TargetTypeValue, IdData = new byte[] { 0x68, 0xCA }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)50, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TargetType, IdData = new byte[] { 0x63, 0xCA }, Corresponder = typeof(ElementString), MinimumVersion = 1, WebMSupported = false });
            // TagTrackUid, TagEditionUid, TagChapterUid and TagAttachmentUid each box a default of
            // 0.
            tmp.Add(new ElementMap() { ElementId = ElementType.TagTrackUid, IdData = new byte[] { 0x63, 0xC5 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TagEditionUid, IdData = new byte[] { 0x63, 0xC9 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TagChapterUid, IdData = new byte[] { 0x63, 0xC4 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TagAttachmentUid, IdData = new byte[] { 0x63, 0xC6 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)0, MinimumVersion = 1, WebMSupported = false });
            // SimpleTag is a container, and its children, TagName through TagBinary, are the last
            // entries added.
            tmp.Add(new ElementMap() { ElementId = ElementType.SimpleTag, IdData = new byte[] { 0x67, 0xC8 }, Corresponder = typeof(ElementMasterElement), MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TagName, IdData = new byte[] { 0x45, 0xA3 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            // StringResources.A runs here, inside the static constructor, so an exception from it
            // comes out as TypeInitializationException on the first use of the class.
            tmp.Add(new ElementMap() { ElementId = ElementType.TagLanguage, IdData = new byte[] { 0x44, 0x7A }, Corresponder = typeof(ElementString), DefaultParameter = StringResources.A(40878), MinimumVersion = 1, WebMSupported = false });
            // TagDefault boxes a default of 1. TagString and TagBinary after it set none, and they
            // differ in class: ElementUtf8 against ElementBinary.
            tmp.Add(new ElementMap() { ElementId = ElementType.TagDefault, IdData = new byte[] { 0x44, 0x84 }, Corresponder = typeof(ElementUInt), DefaultParameter = (UInt64)1, MinimumVersion = 1, WebMSupported = false });
            tmp.Add(new ElementMap() { ElementId = ElementType.TagString, IdData = new byte[] { 0x44, 0x87 }, Corresponder = typeof(ElementUtf8), MinimumVersion = 1, WebMSupported = false });
            // TagBinary is the last add before IdMap is assigned. A kind appended after it is
            // found last by both lookups, after any earlier entry whose ElementId or IsMatch also
            // hits.
            tmp.Add(new ElementMap() { ElementId = ElementType.TagBinary, IdData = new byte[] { 0x44, 0x85 }, Corresponder = typeof(ElementBinary), MinimumVersion = 1, WebMSupported = false });
            #endregion


            // IdMap is assigned only after every entry has been added, so no lookup ever sees a
            // partly built table.
            IdMap = tmp;
        }
#pragma warning restore CS0219, CA1707, CSE0001
        #endregion
    }
}
