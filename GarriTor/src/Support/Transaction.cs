/*
 * Holds a route's header, body, footer, trailer and finalizer delegates, plus a settings array
 * indexed by Depth.
 */
namespace Support
{
    internal sealed class Transaction
    {
        public int Depth;
        public HeaderSet Header;
        public BodySet Body;
        public FooterSet Footer;
        public ResultFactory Trailer;
        public InfoProvider Finalizer;
        /// <summary>
        /// One slot only, so Depth must stay 0 for ProtocolState.Initialize's store.
        /// </summary>
        public StreamSettings[] Buckets = new StreamSettings[1];
    }
}
