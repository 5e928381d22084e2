/*
 * Extends Box with the version byte and 24-bit flags that open every full box. The parsing
 * constructor reads them before any subclass field. WriteBox puts them ahead of whatever a
 * subclass passes in, so subclasses hand their output to it.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class FullBox : Box
    {
        public byte Version;
        public uint Flags;

        public FullBox(BoxType boxtype, byte version, uint flags)
            : base(boxtype)
        {
            Version = version;
            Flags = flags;
        }

        public FullBox(Box box)
            : base(box)
        {
            Version = reader.ReadByte();
            Flags = reader.ReadUint24();
        }

        /// <summary>
        /// The header bytes go first, then hostWriter's bytes through ReadFrom, before Box.WriteBox
        /// wraps the result.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            writer.WriteByte(Version);
            writer.WriteUint24(Flags);

            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }

        internal MovieHeaderBox MovieHeader;
        internal UInt64 MediaDecodeTime;
        internal List<TrackFragmentMediaAdjustmentEntry> MediaAdjustmentEntries;
        internal ObjectDescriptor Descriptor;
    }
}
