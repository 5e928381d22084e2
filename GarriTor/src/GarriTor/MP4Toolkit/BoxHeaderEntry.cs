/*
 * Pairs a raw header value with a Type; the constructor sets only ValueType and ObjectTypeID,
 * leaving Type at its default.
 */
using System;
using System.Runtime.InteropServices;

namespace GarriTor.MP4Toolkit
{
    public class BoxHeaderEntry
    {
        public uint ValueType;
        public BoxType Type;
        public Type ObjectTypeID;

        public BoxHeaderEntry(uint headerVal, Type ObjectTypeID)
        {
            this.ValueType = headerVal;
            this.ObjectTypeID = ObjectTypeID;
        }

        [StructLayout(LayoutKind.Auto)]
        internal struct HeaderPadding
        {
            internal long Value;
        }
    }
}
