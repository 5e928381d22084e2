using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Cada entrada de ésta caja representa SampleCount frames que posee
    /// un mismo desplazamiento de presentación SampleOffset
    /// </summary>
    public class CompositionOffsetEntry
    {
        /// <summary>
        /// número de frames que portan el mismo offset de representación
        /// </summary>
        public UInt32 SampleCount;
        /// <summary>
        /// Desplazamiento de representación. Si la versión del box es 0, este
        /// campo se lee como un valor sin signo.
        /// Si la versión del box es 1, este valor es un desfase con signo.
        /// </summary>
        public Int32  SampleOffset;
    }

    /// <summary>
    /// ISO/IEC 14496 -> 1 (Systems) -> Box ID: ctts
    /// 
    /// Proporciona los offsets entre la presentación TimeToSample y la
    /// composición de la reconstrucción de los frames en el stream multimedia.
    /// </summary>
    public class CompositionOffsetBox : FullBox
    {
        /// <summary>
        /// Colección de entradasde composición. Cada entrada de composición desfasa las
        /// entradas del time-to-sample asociado.
        /// </summary>
        public List<CompositionOffsetEntry> CompositionOffsetEntries = new List<CompositionOffsetEntry>();
        /// <summary>
        /// Only versions 0 and 1 are accepted. Any other version throws after the entry count has
        /// been read.
        /// </summary>
        public CompositionOffsetBox(Box box)
            : base(box)
        {
            UInt32 Count = reader.ReadUint();
                
            if (Version == 0)
            {
                for (int i = 0; i < Count; i++)
                {
                    var item = new CompositionOffsetEntry();
                    item.SampleCount = reader.ReadUint();
                    // Version 0 stores unsigned offsets. The cast keeps the bit pattern, so values
                    // above Int32.MaxValue show up negative here and are restored by the matching
                    // cast in WriteBox.
                    item.SampleOffset = (Int32)reader.ReadUint();
                    CompositionOffsetEntries.Add(item);
                }
            }
            else if (Version == 1)
            {
                for (int i = 0; i < Count; i++)
                {
                    var item = new CompositionOffsetEntry();
                    item.SampleCount = reader.ReadUint();
                    item.SampleOffset = reader.ReadInt();
                    CompositionOffsetEntries.Add(item);
                }
            }
            else
                throw new NotSupportedException("Versión del Box no básica");
        }

        public CompositionOffsetBox(Byte Version)
            : base(BoxType.ctts, Version)
        { }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter wrt = new MP4StreamWriter();           
            // The count goes first, and the version selects the same entry encoding the reading
            // constructor uses.
            wrt.WriteUint((UInt32)CompositionOffsetEntries.LongCount());
            if (Version == 0)
            {
                foreach (var item in CompositionOffsetEntries)
                {
                    wrt.WriteUint(item.SampleCount);
                    wrt.WriteUint((UInt32)item.SampleOffset);
                }
            }
            else if (Version == 1)
            {
                foreach (var item in CompositionOffsetEntries)
                {
                    wrt.WriteUint(item.SampleCount);
                    wrt.WriteInt(item.SampleOffset);
                }
            }
            else
                throw new NotSupportedException("Versión del Box no básica");
            wrt.ReadFrom(hostWriter);
            return base.WriteBox(wrt);
        }

        /// <summary>
        /// Obtener el desplazamiento de composición de un frame
        /// </summary>
        public Int32 GetCompositionOffset(UInt64 sampleNumber)
        {
            // sampleNumber is treated as 1-based. The first entry whose running sample total
            // reaches sampleNumber gives the offset. For example, with entries (3, 10) and (2, 5),
            // samples 1–3 give 10, 4–5 give 5, and 6 or more give 0. Sample 0 also gets the first
            // entry's offset.
            CompositionOffsetEntry curr_entry = null;
            UInt64 sampleDesplZMAX = 0;
            int i = 0;
            while (i < CompositionOffsetEntries.Count)
            {
                curr_entry = CompositionOffsetEntries[i];
                sampleDesplZMAX += curr_entry.SampleCount;
                if (sampleDesplZMAX >= sampleNumber)
                    return curr_entry.SampleOffset;
                i++;
            }
            // With no entries, or past the last run, no offset applies.
            return 0; // Ninguna composición
        }
    }
}
