/*
 * Extends FragmentParser by deriving two booleans from Flags after the base parse. For example,
 * Flags 0x81 sets both IsKeyFrame (bit 0x80) and IsLaced (bit 0x01).
 */
namespace Support
{
    internal sealed class TrackFlagsReader : FragmentParser
    {
        public bool IsKeyFrame;
        public bool IsLaced;

        public TrackFlagsReader(ElementDescriptor descriptor) : base(descriptor)
        {
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            ThreeStateKind result = base.Parse(reader);
            // These lines must follow base.Parse, because Flags is filled during that call.
            IsKeyFrame = (Flags & 128) == 128;
            IsLaced = (Flags & 1) == 1;
            return result;
        }
    }
}
