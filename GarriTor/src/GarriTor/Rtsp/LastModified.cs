/*
 * Represents the Last-Modified header: Parse reads the value up to the carriage return and
 * converts it with DateTime.Parse into HttpTime, and ToString writes it back in the "r" (RFC 1123)
 * pattern after converting to UTC.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class LastModified : BaseHeader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DateTime time;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LastModified()
            : base()
        {
            this.HeaderType = HeaderType.LastModified;
        }
        /// <summary>
        /// The Time of the request.
        /// </summary>
        public DateTime HttpTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return time; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { time = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The HTTP date, like Date.
            return String.Format("Last-Modified: {0:r}{1}", HttpTime.ToUniversalTime(), ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;            
            string content = ParserHelper.NextStringByToken(line, ref chars,ParserHelper.CarriageReturn);
            try
            {
                // Any exception, including a format error from an unrecognised date string, is
                // caught; HttpTime is then set to the current UTC time and Parse reports false, so
                // HttpTime is never left at its default after a failed parse.
                this.HttpTime = DateTime.Parse(content);
            }
            catch
            {
                this.HttpTime = DateTime.UtcNow;
                return false;
            }
            return true;
        }
    }
}
