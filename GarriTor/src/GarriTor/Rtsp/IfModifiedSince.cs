/*
 * Models the If-Modified-Since header as a DateTime: Parse converts the value read up to the
 * carriage return with DateTime.Parse, and ToString writes HttpTime back in UTC. An unparsable
 * value sets HttpTime to the current UTC time and makes Parse return false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Represents an if modified since field.
    /// </summary>
    public class IfModifiedSince : BaseHeader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DateTime time;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IfModifiedSince() : base()
        {
            this.HeaderType = HeaderType.IfModifiedSince;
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
        /// <summary>
        /// Creates the formatted string. 
        /// </summary>
        /// <returns>A string representing the header.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The HTTP date, like Date.
            return String.Format("If-Modified-Since: {0:r}{1}", HttpTime.ToUniversalTime(), ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            string content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);
            try
            {
                // DateTime.Parse follows the current culture, and the bare catch also covers a
                // null value, so any failure ends in the fallback below.
                this.HttpTime = DateTime.Parse(content);
            }
            catch
            {
                // Before formatting, ToUniversalTime treats a parsed value of unspecified kind as
                // local time, while this UTC fallback is written unchanged.
                this.HttpTime = DateTime.UtcNow;
                return false;
            }            
            return true;
        }
    }
}
