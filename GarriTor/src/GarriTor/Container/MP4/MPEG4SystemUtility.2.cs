/*
 * Turns raw MPEG-4 descriptor tag bytes into DescriptorTag values, checks whether a tag is usable,
 * and picks the class for each tag. A byte passes through GetDescriptorTagType first, and its
 * result feeds IsValidTag and GetDescriptorClass. The only shared state is the read-only
 * tag-to-type table.
 */
using GarriTor.Container.MP4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MPEG4SystemUtility
    {

        /// <summary>
        /// Only these four tags have their own class; every other tag resolves to
        /// UnsupportedDescriptor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static readonly Dictionary<DescriptorTag, Type> DescT = new Dictionary<DescriptorTag, Type>
        {
            { DescriptorTag.ES_DescrTag, typeof(EsDescriptor) },
            { DescriptorTag.DecoderConfigDescrTag, typeof(DecoderConfigDescriptor) },
            { DescriptorTag.DecSpecificInfoTag , typeof(DecoderSpecificInfo) },
            { DescriptorTag.SLConfigDescrTag , typeof(SLConfigDescriptor) }
        };
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DescriptorTag GetDescriptorTagType(byte Tag)
        {
            // Each range becomes a single enum value, so 0x20 and 0x3F both give
            // ReservedForFutureISOUse_15_TO_3F. Bytes outside the four ranges are cast directly.
            if (Tag >= 0x15 && Tag <= 0x3F)
                return DescriptorTag.ReservedForFutureISOUse_15_TO_3F;
            if (Tag >= 0x4D && Tag <= 0x5F)
                return DescriptorTag.ReservedForFutureISOUseOCI;
            if (Tag >= 0x6A && Tag <= 0xBF)
                return DescriptorTag.ReservedForFutureISO_6A_TO_BF;
            if (Tag >= 0xC0 && Tag <= 0xFE)
                return DescriptorTag.UserPrivate;
            return (DescriptorTag)Tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidTag(DescriptorTag Tag)
        {
            // UserPrivate tags pass this check; only the three reserved groups, zero and
            // Forbidden_FF fail it.
            return
                   Tag != DescriptorTag.ReservedForFutureISO_6A_TO_BF &&
                   Tag != DescriptorTag.ReservedForFutureISOUse_15_TO_3F &&
                   Tag != DescriptorTag.ReservedForFutureISOUseOCI &&
                   (byte)Tag != 0 &&
                   Tag != DescriptorTag.Forbidden_FF;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetDescriptorTagValue(DescriptorTag Tag)
        {
            // For a collapsed range this returns the enum's own value, not the byte that was read.
            return (byte)Tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetDescriptorClass(DescriptorTag Tag)
        {
            // Unknown tags fall back to UnsupportedDescriptor instead of throwing.
            if (!DescT.ContainsKey(Tag))
                return typeof(UnsupportedDescriptor);
            return DescT[Tag];
        }
    }
}
