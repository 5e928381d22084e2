/*
 * Holds the Content-Base header of an RTSP message as a Url, reading it from the header value in
 * Parse and writing it back as a full header line in ToString.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class ContentBase : BaseHeader
    {        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Url uri;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentBase()
            : base()
        {
            this.HeaderType = HeaderType.ContentBase;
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
            // A null Url, left by a failed parse, formats as an empty string, so the output is
            // then just the header name followed by the line terminator.
            return String.Format("Content-Base: {0}{1}", this.Url, ParserHelper.CarriageReturnLineFeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            //Check for termination
            string content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);
            this.Url = new Url();
            // Parse reports success regardless, so a rejected value shows up only as a null Url
            // and callers must test Url rather than the return value.
            if (false == this.Url.Parse(content))
                this.Url = null;
            return true;
        }
    }
}
