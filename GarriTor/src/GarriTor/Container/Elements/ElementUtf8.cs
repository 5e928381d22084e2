/*
 * Holds one UTF-8 text element. Populate reads the size, then that many raw bytes, and decodes
 * them as UTF-8. WriteElementData writes the string and returns its length in bytes.
 */
using System.Runtime.CompilerServices;

namespace GarriTor.Container.Elements
{
    public class ElementUtf8 : ElementBase
    {
        public string Value;

        /// <summary>
        /// With only an id, C# picks this overload over the one whose default is optional, so Value
        /// stays null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementUtf8(ElementMap id)
        {
            this.Id = id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementUtf8(ElementMap id, string Default = "")
        {
            this.Id = id;
            this.Value = Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PopulateResult Populate(EbmlReader reader)
        {
            base.ReadElementSize(reader);
            this.Value = System.Text.Encoding.UTF8.GetString(base.ReadBuffer(reader, this.ElementSize));

            return PopulateResult.Ok;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override long WriteElementData(EbmlWriter writer)
        {
            // The byte count is taken from the writer's running total because UTF-8 length can
            // differ from character count: "é" is one char but two bytes.
            long oldPos = writer.WrittenBytes;
            writer.WriteUtf8(Value);

            return writer.WrittenBytes - oldPos;
        }
    }
}
