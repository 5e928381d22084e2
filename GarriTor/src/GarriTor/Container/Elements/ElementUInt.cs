/*
 * Holds one unsigned-integer element as a long. Populate reads the element's size and then that
 * many data bytes through the reader. WriteElementData writes the value back and reports how many
 * bytes it took.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.Elements
{
    public class ElementUInt : ElementBase
    {
        public long Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementUInt(ElementMap id)
        {
            this.Id = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementUInt(ElementMap id, long Default)
        {
            this.Id = id;
            this.Value = Default;
        }

        /// <summary>ElementIdMap gives unsigned defaults.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementUInt(ElementMap id, ulong Default)
            : this(id, (long)Default)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PopulateResult Populate(EbmlReader reader)
        {
            // ReadElementSize must run first, because it sets ElementSize, which tells ReadDataInt
            // how many bytes to consume.
            base.ReadElementSize(reader);
            this.Value = reader.ReadDataInt(base.ElementSize);

            return PopulateResult.Ok;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override long WriteElementData(EbmlWriter writer)
        {
            return writer.WriteAutoDataInt(Value);
        }
    }
}
