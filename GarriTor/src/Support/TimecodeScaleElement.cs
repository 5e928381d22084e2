/*
 * Looks up its descriptor from the TimecodeScale type at construction. Parse replaces the default
 * with an unsigned integer of Size bytes.
 */
namespace Support
{
    internal sealed class TimecodeScaleElement : Element
    {
        /// <summary>
        /// This default stays in place until Parse runs.
        /// </summary>
        public long TimecodeScale = 1000000L;

        public TimecodeScaleElement()
        {
            Descriptor = GarriTor.Container.ElementIdMap.Ⴜ(GarriTor.Container.ElementType.TimecodeScale);
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            TimecodeScale = reader.ReadUInt64(Size);
            return ThreeStateKind.Value0;
        }
    }
}
