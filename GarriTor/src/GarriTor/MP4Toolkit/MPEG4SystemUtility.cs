/*
 * Classifies one-byte MPEG-4 descriptor tags and picks the class that handles each one.
 * GetDescriptorTagType turns a raw byte into a tag and folds whole reserved or private ranges into
 * one enum member each. IsValidTag then rejects those reserved members, zero and Forbidden_FF.
 * GetDescriptorClass maps a tag to a type through a table that the static constructor fills once.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class MPEG4SystemUtility
    {
        /// <summary>
        /// Obtener el tipo de un Descriptor de acuerdo a su etiqueta
        /// </summary>
        public static DescriptorTag GetDescriptorTagType(Byte Tag)
        {
            // The range checks come before the raw cast so that every byte in a range gives the
            // same member; for example, 0x20 returns ReservedForFutureISOUse_15_TO_3F, which
            // IsValidTag later rejects.
            if (Tag <= 0x3F && Tag >= 0x15)
                return DescriptorTag.ReservedForFutureISOUse_15_TO_3F;

            if (Tag <= 0x5F && Tag >= 0x4D)
                return DescriptorTag.ReservedForFutureISOUseOCI;

            if (Tag <= 0xBF && Tag >= 0x6A)
                return DescriptorTag.ReservedForFutureISO_6A_TO_BF;

            if (Tag <= 0xFE && Tag >= 0xC0)
                return DescriptorTag.UserPrivate;

            // Bytes outside the four ranges, including 0x00 and 0xFF, are cast unchanged.
            return (DescriptorTag)Tag;
        }

        /// <summary>
        /// Validar la etiqueta de un descriptor
        /// </summary>
        public static bool IsValidTag(DescriptorTag Tag)
        {
            if (Tag == DescriptorTag.ReservedForFutureISOUse_15_TO_3F)
                return false;
            if (Tag == DescriptorTag.ReservedForFutureISOUseOCI)
                return false;
            if (Tag == DescriptorTag.ReservedForFutureISO_6A_TO_BF)
                return false;

            if ((Byte)Tag == (Byte)0x00)
                return false;
            if (Tag == DescriptorTag.Forbidden_FF)
                return false;

            return true;
        }

        public static Byte GetDescriptorTagValue(DescriptorTag Tag)
        {
            return ((Byte)Tag);
        }

        static Dictionary<DescriptorTag, Type> KnownDescriptorClasses;
        static MPEG4SystemUtility()
        {
            KnownDescriptorClasses = new Dictionary<DescriptorTag, Type>() { 
                { (DescriptorTag)(Byte)0x03, typeof(EsDescriptor) },
                { (DescriptorTag)(Byte)0x04, typeof(DecoderConfigDescriptor) },
                { (DescriptorTag)(Byte)0x05, typeof(DecoderSpecificInfo) },
                { (DescriptorTag)(Byte)0x06, typeof(SLConfigDescriptor) }
            };
        }

        public static Type GetDescriptorClass(DescriptorTag Tag) 
        {
            // Only tags 0x03 to 0x06 have entries, so 0x07 falls back to UnsupportedDescriptor.
            if (KnownDescriptorClasses.ContainsKey(Tag))
                return KnownDescriptorClasses[Tag];
            else
                return typeof(UnsupportedDescriptor);
        }
    }

    
}
