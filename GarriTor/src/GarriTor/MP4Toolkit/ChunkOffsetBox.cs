using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: stco
    /// 
    /// Tabla con la localización de cada chunk dentro del archivo, usando offsets de 32 bits.
    /// </summary>
    public class ChunkOffsetBox : FullBox
    {
        /// <summary>
        /// Offsets o desplazamientos entre chunks
        /// </summary>
        public List<UInt32> ChunkOffsets = new List<uint>();

        public ChunkOffsetBox(Box box)
            : base(box)
        {
            ReadDebugData();
            UInt32 Length = reader.ReadUint();
            // Each entry is a 4-byte offset, so Length entries consume Length * 4 bytes of the
            // payload.
            for (uint i = 0; i < Length; i++)
            {
                ChunkOffsets.Add(reader.ReadUint());
            }
            VerifyDebugData();
        }

        /// <summary>
        /// Starts with an empty table; offsets are added to ChunkOffsets before WriteBox.
        /// </summary>
        public ChunkOffsetBox(Byte Version)
            : base(BoxType.stco, Version)
        { }

        public uint GetOffset(uint chunk)
        {
            // chunk is a zero-based index, so a value equal to Count is already out of range.
            if ((uint)ChunkOffsets.Count <= chunk)
                throw new Exception("El chunk no existe");

            return ChunkOffsets[(int)chunk];
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();
            // The count is written first, then the offsets, matching the read order in the
            // constructor.
            wrt.WriteUint((uint)ChunkOffsets.LongCount());
            wrt.WriteUintBuffer(ChunkOffsets.ToArray());
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }
}
