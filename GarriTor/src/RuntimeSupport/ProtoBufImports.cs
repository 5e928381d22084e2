namespace ProtoBuf
{
    using System;
    using System.IO;

    /// <summary>
    /// Flag values are distinct powers of two so options can be combined with bitwise OR; a new
    /// member must take the next unused bit (64).
    /// </summary>
    [Flags]
    internal enum MemberSerializationOptions
    {
        None = 0,
        Packed = 1,
        Required = 2,
        AsReference = 4,
        DynamicType = 8,
        OverwriteList = 16,
        AsReferenceHasValue = 32
    }
}
namespace ProtoBuf
{
    using System;
    using System.IO;

    /// <summary>
    /// Append and query come in pairs: each Begin call returns a stream that must be handed back to
    /// the matching End call.
    /// </summary>
    internal interface IExtension
    {
        Stream BeginAppend();

        /// <summary>
        /// When commit is false the appended data is to be discarded rather than kept.
        /// </summary>
        void EndAppend(Stream stream, bool commit);

        Stream BeginQuery();

        void EndQuery(Stream stream);

        int GetLength();
    }
}
namespace ProtoBuf
{
    using System;

    internal enum DataFormat
    {
        Default,
        ZigZag,
        TwosComplement,
        FixedSize,
        Group
    }
}
namespace ProtoBuf
{
    using System.IO;

    internal interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
namespace ProtoBuf
{
    internal enum ImplicitFields
    {
        None,
        AllPublic,
        AllFields
    }
}
namespace ProtoBuf
{
    using System;

    /// <summary>
    /// The numeric values are fixed, so reordering or renumbering members changes what existing
    /// callers pass in.
    /// </summary>
    internal enum PrefixStyle
    {
        None = 0,
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// MinMax (15) sits apart from the unit scales 0 to 5, so it cannot be confused with a real
    /// unit.
    /// </summary>
    internal enum TimeSpanScale
    {
        Days = 0,
        Hours = 1,
        Minutes = 2,
        Seconds = 3,
        Milliseconds = 4,
        Ticks = 5,
        MinMax = 15
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Values 0 to 5 follow the protocol-buffer wire-type numbering. SignedVariant (8) and None
    /// (-1) fall outside that 3-bit range and cannot appear on the wire.
    /// </summary>
    internal enum WireType
    {
        None = -1,
        Variant = 0,
        Fixed64 = 1,
        String = 2,
        StartGroup = 3,
        EndGroup = 4,
        Fixed32 = 5,
        SignedVariant = 8,
    }
}
namespace ProtoBuf.Meta
{
    internal delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
namespace ProtoBuf.Meta
{
    internal delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
namespace ProtoBuf.Serializers
{
    using System;

    /// <summary>
    /// When RequiresOldValue is true, Read receives the existing value to merge into. When
    /// ReturnsValue is true, the caller must use the object Read returns.
    /// </summary>
    internal interface IProtoSerializer
    {
        Type ExpectedType { get; }

        void Write(object value, ProtoWriter dest);

        object Read(object value, ProtoReader source);

        bool RequiresOldValue { get; }

        bool ReturnsValue { get; }
    }
}
namespace ProtoBuf.Serializers
{
    using System;
    using ProtoBuf.Meta;

    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);

        bool CanCreateInstance();

        object CreateInstance(ProtoReader source);

        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
namespace ProtoBuf
{
    using ProtoBuf.Serializers;
    using System;
    using System.CodeDom.Compiler;
    using System.IO;

    /// <summary>
    /// Values are spaced on purpose: 2 and 17 are unused, and the non-primitive types start at 100.
    /// Keep existing numbers stable when adding members.
    /// </summary>
    internal enum ProtoTypeCode
    {
        Empty = 0,
        Unknown = 1,

        Boolean = 3,
        Char = 4,
        SByte = 5,
        Byte = 6,
        Int16 = 7,
        UInt16 = 8,
        Int32 = 9,
        UInt32 = 10,
        Int64 = 11,
        UInt64 = 12,
        Single = 13,
        Double = 14,
        Decimal = 15,
        DateTime = 16,
        String = 18,

        TimeSpan= 100,
        ByteArray = 101,
        Guid = 102,

        Uri = 103,
        Type= 104
    }
}
