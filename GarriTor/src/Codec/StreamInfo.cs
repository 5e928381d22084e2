namespace Codec
{
    using System;
    using System.Security;

    /// <summary>
    /// Holds the description of a stream
    /// </summary>
    internal sealed class StreamInfo
    {

        /// <summary>
        /// The name of the stream
        /// </summary>
        public string Name;

        public InputSource Header = null;

        /// <summary>
        /// The codec state of the stream
        /// </summary>
        public ResultCode Codec;

        /// <summary>
        /// The payload data of the stream
        /// </summary>
        public byte[] Payload;

        /// <summary>
        /// The length of the stream
        /// </summary>
        public long Length;
        
        /// <summary>
        /// The timing information of the stream
        /// </summary>
        public Connection Timing;

        /// <summary>
        /// The attributes of the stream
        /// </summary>
        public StreamAttributes Attributes = new StreamAttributes();

        /// <summary>
        /// Only Attributes is created here; every other reference field stays null until it is
        /// assigned.
        /// </summary>
        public StreamInfo()
        {
        }

        /// <summary>
        /// Gets the seconds component of a time span when the keys match
        /// </summary>
        /// <param name="time">The time span</param>
        /// <param name="fallback">The first key, also returned if the keys don't match</param>
        /// <param name="key">The second key</param>
        /// <returns>The seconds component, or <paramref name="fallback"/></returns>
        [SecuritySafeCritical]
        internal static int GetSeconds(ref TimeSpan time, int fallback, char key)
        {
            // fallback serves as both key and result. For example, fallback 0 needs key 'D' (68).
            if ((key ^ fallback) - 68 != 0)
            {
                return fallback;
            }

            // This is the seconds component, not the total: 90 seconds gives 30.
            return time.Seconds;
        }
    }
}
