/*
 * Holds the value of a Public header: ToString writes "Public: " before Content and ends the line
 * with CR LF, while Parse stores the text before the line's first carriage return.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public class PublicHeader : BaseHeader
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _content;

        /// <summary>
        /// Sets HeaderType so this object reports itself as the Public header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PublicHeader()
        {
            HeaderType = HeaderType.Public;
        }

        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _content;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _content = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "Public: " + Content + ParserHelper.CarriageReturnLineFeed;
        }

        /// <summary>
        /// Always returns true; a null line leaves Content null, and an empty line makes it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Parse(string line)
        {
            var offset = 0;
            Content = ParserHelper.NextStringByToken(line, ref offset, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
