namespace Codec {
    internal static partial class BlockReconstructor {
    }
}
