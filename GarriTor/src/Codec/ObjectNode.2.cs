/*
 * Node of a singly linked chain, each carrying an object array.
 */
namespace Codec
{
    internal sealed class ObjectNode
    {
        internal object[] Items;
        internal ObjectNode Next;
        public ObjectNode()
        {
        }
    }
}
