/*
 * Four codec delegates; only ProtocolState.InitializeSecondary sets them, otherwise they stay
 * null.
 */
namespace Support
{
    internal sealed class MediaTables
    {
        public HeaderCodec Primary;
        public BodyCodec Secondary;
        public ByteBlockTransformFactory Tertiary;
        public RefContextResolver Quaternary;
    }
}
