/*
 * Stores the Require header value as raw text without splitting it into individual option tags;
 * Parse copies the text read up to the carriage return and ToString prefixes it with the header
 * name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class Require : BaseHeader
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        String mContent;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Require()
            : base()
        {
            this.HeaderType = HeaderType.Require;
        }
        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mContent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mContent = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // A null Content, as on a fresh instance, concatenates as empty, giving a header line
            // with no value.
            return "Require: " + this.Content + ParserHelper.CarriageReturnLineFeed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            Int32 chars = 0;
            //Check for termination
            this.Content = ParserHelper.NextStringByToken(line, ref chars, ParserHelper.CarriageReturn);

            // Parse has no failure path here, so it returns true for any input that the helper
            // call does not throw on.
            return true;
        }
    }
}
