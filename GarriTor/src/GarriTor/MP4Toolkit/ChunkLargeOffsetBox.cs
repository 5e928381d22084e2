using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: co64
    /// 
    /// Tabla con la localización de cada chunk dentro del archivo, usando offsets de 64 bits.
    /// </summary>
    public class ChunkLargeOffsetBox : FullBox
    {
        /// <summary>
        /// Offsets o desplazamientos entre chunks
        /// </summary>
        public ulong[] ChunkOffsets;

        public ChunkLargeOffsetBox(Box box)
            : base(box)
        {
            ReadDebugData();
            uint Length = reader.ReadUint();
            // Each offset takes 8 bytes, so a count the remaining payload cannot hold is rejected
            // before the array is allocated. For example, 100 chunks need 800 bytes. Widening to
            // ulong keeps Length * 8 from overflowing.
            if ((ulong)Length * 8UL > (ulong)(SizeWithoutHeader - BytesRead))
                throw new Exception("El número de chunks excede el tamaño del box");
            ChunkOffsets = new ulong[Length];
            for (uint i = 0; i < Length; i++)
            {
                ChunkOffsets[i] = reader.ReadUint64();
            }
            VerifyDebugData();
        }

        public ulong GetOffset(ulong chunk)
        {
            if ((ulong)ChunkOffsets.Length <= chunk)
                throw new Exception("El chunk no existe");

            return ChunkOffsets[(int)chunk];
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            var wrt = new MP4StreamWriter();
            // The count comes before the 64-bit offsets, the same order the reading constructor
            // expects.
            wrt.WriteUint((uint)ChunkOffsets.Length);
            wrt.WriteUint64Buffer(ChunkOffsets);
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }
    }
}
