using System;

namespace GarriTor.Container.MP4
{
    /// <summary>One row of the BoxHeaderUtility table: the four-character code and the parser class.</summary>
    public class BoxHeaderEntry
    {
        public uint ValueType;
        public Type ObjectTypeID;

        public BoxHeaderEntry(uint headerVal, Type objectTypeID)
        {
            ValueType = headerVal;
            ObjectTypeID = objectTypeID;
        }
    }
}
