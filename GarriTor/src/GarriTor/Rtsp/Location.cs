/*
 * Carries the Location header of an RTSP response as a Url object; Parse builds it from the header
 * value and ToString emits the header name with the Url and the line terminator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    /// <summary>
    ///  Represents a location header
    /// </summary>
    public class Location : BaseHeader
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Url uri;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Location() : base()
        {
            this.HeaderType = HeaderType.Location;
        }
        public Url Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return uri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { uri = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return String.Format("Location: {0}{1}", this.Url, ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            //Check for termination
            string content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);
            // A fresh Url replaces any previous one on every call; when its Parse rejects the text
            // the property becomes null while this method still returns true, so a previously
            // parsed address is not kept.
            this.Url = new Url();
            if (false == this.Url.Parse(content))
                this.Url = null;
            return true;
        }
    }
}
