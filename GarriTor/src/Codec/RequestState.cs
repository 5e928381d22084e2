/*
 * Carries per-request values, either left empty or copied from a TextTokenizer read through its
 * SessionBase members, and offers a switch for the process-wide Expect: 100-continue setting.
 */
using System;
using System.Security;
using System.Net;

namespace Codec {
    internal sealed class RequestState {
        public uint Checksum;
        public TextTokenizer Source;
        public byte[] Buffer;
        public long ContentLength;
        public EncoderTables Headers = new EncoderTables();
        public PrefixRegistry Options = new PrefixRegistry();
        public DualBuffer Session = new DualBuffer();

        public RequestState()
        { }

        /// <summary>
        /// Replaces the freshly created Headers with the source's Cookies, and copies the
        /// connection's Primary and Secondary into the existing Session.
        /// </summary>
        public RequestState(TextTokenizer source)
        {
            Checksum = ((SessionBase)source).Offset;
            Headers = ((SessionBase)source).Cookies;
            Source = source;

            ContentLength = source.Timestamp;
            Session.Primary = ((SessionBase)source).Connection.Primary;
            Session.Secondary = ((SessionBase)source).Connection.Secondary;
        }

        /// <summary>
        /// ServicePointManager.Expect100Continue is global and applies to ServicePoint objects
        /// created after the change.
        /// </summary>
        [SecuritySafeCritical]
        internal static void SetExpect100Continue(bool enabled, int seed, short salt)
        {
            ServicePointManager.Expect100Continue = enabled;
        }
    }
}
