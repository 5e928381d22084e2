namespace Codec
{
    #region ObjectNode Helper Class

    /// <summary>
    /// A node holding a set of items and a link to its parent node.
    /// </summary>
    internal sealed class ObjectNode
    {
        /// <summary>
        /// Items and Parent stay null until assigned. A null Parent has no node above it.
        /// </summary>
        internal object[] Items;
        internal ObjectNode Parent;

        public ObjectNode()
        {
        }
    } // ObjectNode
    #endregion
}
