/*
 * Reads and writes one content-length header line. Parse takes the text before the first carriage
 * return and stores it as a 32-bit integer, and ToString writes it back with a trailing CRLF.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Holds one content-length header line as a 32-bit count.
    /// </summary>
    public class ContentLength : BaseHeader
    {
        /// <summary>
        /// Parse writes this field directly through TryParse, so it is not set through the Length
        /// setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int length;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentLength()
            : base()
        {
            this.HeaderType = HeaderType.ContentLength;
        }

        public Int32 Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return length; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { length = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return String.Format("Content-Length: {0}{1}", this.Length, ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            // Starts the token scan at offset zero of line.
            Int32 chars = 0;
            //Check for termination
            string content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);
            //Parse the content length
            if (false == Int32.TryParse(content, out length))
                length = 0;
            // True comes back even for non-numeric text, which leaves length 0. For example "abc"
            // yields 0 and "-5" yields -5.
            return true;
        }
    }
}
