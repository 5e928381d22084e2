/*
 * Maps raw descriptor tag bytes to DescriptorTag values and to the classes that parse them.
 * GetDescriptorTagType folds the reserved and user-private ranges into one enum member each.
 * IsValidTag rejects those reserved groups, zero and the forbidden tag. GetDescriptorClass falls
 * back to UnsupportedDescriptor for any tag not in the table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public static class Mpeg4SystemUtility
    {

        #region Fields

        /// <summary>
        /// Only tags 3 to 6 have a dedicated parser class.
        /// </summary>
        private static readonly Dictionary<DescriptorTag, Type> DescT = new Dictionary<DescriptorTag, Type>()
        {
            {(DescriptorTag)3, typeof(EsDescriptor)},
            {(DescriptorTag)4, typeof(DecoderConfigDescriptor)},
            {(DescriptorTag)5, typeof(DecoderSpecificInfo)},
            {(DescriptorTag)6, typeof(SLConfigDescriptor)}
        };

        #endregion

    #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DescriptorTag GetDescriptorTagType(byte tag)
        {
            // Ranges are checked in order. For example, 0x20 becomes the 0x15–0x3F reserved member
            // and 0xC5 becomes UserPrivate, while 0xFF and any value outside these ranges is cast
            // directly.
            if (tag >= 0x15 && tag <= 0x3F)
            {
                return DescriptorTag.ReservedForFutureISOUse_15_TO_3F;
            }
            if (tag >= 0x4D && tag <= 0x5F)
            {
                return DescriptorTag.ReservedForFutureISOUseOCI;
            }
            if (tag >= 0x6A && tag <= 0xBF)
            {
                return DescriptorTag.ReservedForFutureISO_6A_TO_BF;
            }
            if (tag >= 0xC0 && tag <= 0xFE)
            {
                return DescriptorTag.UserPrivate;
            }

            return (DescriptorTag)tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidTag(DescriptorTag tag)
        {
            // UserPrivate counts as valid; only the reserved groups, a zero value and the
            // forbidden tag fail.
            return !(tag == DescriptorTag.ReservedForFutureISO_6A_TO_BF ||
                    tag == DescriptorTag.ReservedForFutureISOUse_15_TO_3F ||
                    tag == DescriptorTag.ReservedForFutureISOUseOCI ||
                    (byte)tag == 0 || tag == DescriptorTag.Forbidden_FF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetDescriptorTagValue(DescriptorTag tag)
        {
            return (byte)tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetDescriptorClass(DescriptorTag tag)
        {
            if (DescT.ContainsKey(tag))
            {
                return DescT[tag];
            }
            return typeof(UnsupportedDescriptor);
        }
        #endregion
    }
}
