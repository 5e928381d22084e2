using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Esta es la clase base abstracta de las cajas que describen datos y localización
    /// del stream principal.
    /// </summary>
    public abstract class DataEntryBox : FullBox
    {
        public DataEntryBox(Box box)
            : base(box)
        { }

        /// <summary>
        /// Version and Flags are passed through so subclasses can set the same-file flag tested by
        /// DataEntryUrlBox.
        /// </summary>
        public DataEntryBox(BoxType boxType, Byte Version, UInt32 Flags)
            : base(boxType, Version, Flags)
        { }
    }

    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: alis
    /// </summary>
    public class DataEntryFileAliasBox : DataEntryBox
    {
        /// <summary>
        /// Only the FullBox header is interpreted; no alias data is read here.
        /// </summary>
        public DataEntryFileAliasBox(Box box)
            : base(box)
        { }
    }

    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: url
    /// 
    /// Si el flag 0x000001 está activo, el media está en el mismo archivo y no se guarda ninguna ruta.
    /// </summary>
    public class DataEntryUrlBox : DataEntryBox
    {
        /// <summary>
        /// Ruta del media
        /// </summary>
        public string Location;
        public DataEntryUrlBox(Box box)
            : base(box)
        {
            // Flag 0x000001 means the media is in the same file, so there is no location string to
            // read.
            if ((Flags & 0x000001U) == 0)
            {
                Location = reader.ReadZeroTerminatedUTF8();
            }
        }
        public DataEntryUrlBox(Byte Version, UInt32 Flags)
            : base(BoxType.url, Version, Flags)
        {}

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();
            // The location is written only when the flag is clear and Location is set. A null or
            // empty Location produces no string bytes.
            if ((Flags & 0x000001U) == 0 && !string.IsNullOrEmpty(Location))
            {
                wrt.WriteStringUTF8ZeroTerminated(Location);
            }
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }

    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: urn
    /// 
    /// Ésta caja se compone de un nombre URN y de una ubicación.
    /// </summary>
    public class DataEntryUrnBox : DataEntryBox
    {
        public string Location;
        public string Name;
        public DataEntryUrnBox(Box box)
            : base(box)
        {
            // Name precedes Location in the payload, and WriteBox keeps that order.
            Name = reader.ReadZeroTerminatedUTF8();
            Location = reader.ReadZeroTerminatedUTF8();
        }
        public DataEntryUrnBox(Byte Version, UInt32 Flags)
            : base(BoxType.urn, Version, Flags)
        { }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();
            wrt.WriteStringUTF8ZeroTerminated(Name);
            wrt.WriteStringUTF8ZeroTerminated(Location);
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }
}
