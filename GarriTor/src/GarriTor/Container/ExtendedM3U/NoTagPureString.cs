/*
 * Represents a playlist line that is not a tag. It reads text up to the next control character and
 * stores it as a relative or absolute Uri.
 */
using System.Globalization;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.ExtendedM3U
{
    public class NoTagPureString : TagBaseImplementation
    {
        public System.Uri Uri { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoTagPureString(Tokenizer tokenizer, ITagKeywordMap tag) : base(tokenizer, tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Parse()
        {
            string data = this.Tokenizer.ReadAsStringUntil(UnicodeCategory.Control);
            // The Uri constructor throws UriFormatException if the text cannot form a URI, even as
            // a relative one.
            this.Uri = new System.Uri(data, System.UriKind.RelativeOrAbsolute);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return (this.Uri == null) ? "<null> URI" : string.Format("URI: {0}", this.Uri);
        }
    }

}
