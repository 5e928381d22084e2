/*
 * Keeps the Content-Type header value as a plain string with no validation: Parse stores the text
 * read up to the carriage return, and ToString appends it to the header name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class ContentType : BaseHeader
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        String mContent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentType() : base()
        {
            this.HeaderType = HeaderType.ContentType;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // String concatenation turns a null Content into an empty string, so an unparsed
            // instance still yields a header line, only with no value.
            return "Content-Type: "+this.Content+ParserHelper.CarriageReturnLineFeed;
        }
        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mContent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mContent = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            
            //Check for termination
            this.Content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);

            // Always succeeds, since no check is made on the extracted text.
            return true;
        }
    }
}
