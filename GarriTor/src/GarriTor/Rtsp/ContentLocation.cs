/*
 * Wraps the Content-Location header as a Url: Parse fills it from the raw header value, and
 * ToString renders the name, the Url and the line terminator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class ContentLocation : BaseHeader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Url uri;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentLocation()
            : base()
        {
            this.HeaderType = HeaderType.ContentLocation;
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
            // With Url null, String.Format inserts nothing, producing a header line with an empty
            // value.
            return String.Format("Content-Location: {0}{1}", this.Url, ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            //Check for termination
            string content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);            
            this.Url = new Url();
            // If the value cannot be parsed as a Url the property is cleared to null, yet Parse
            // still returns true, so a caller learns of the failure only by checking Url.
            if (false == this.Url.Parse(content))
                this.Url = null;
            return true;
        }
    }
}
