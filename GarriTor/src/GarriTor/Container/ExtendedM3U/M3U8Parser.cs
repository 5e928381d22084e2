/*
 * Reads an extended M3U playlist from a stream token by token, turns each item into a tag object,
 * parses it and writes it to the trace output. The tokenizer is the shared state: each tag object
 * and NoTagPureString consume their own tokens from it. Because of that, the loop here only sees
 * the token that starts the next item.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.ExtendedM3U
{
    public class M3U8Parser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly KeywordParser keywordParser;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly Tokenizer tokenizer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public M3U8Parser(Stream inputStream)
        {
            this.keywordParser = new KeywordParser();
            this.tokenizer = new Tokenizer(inputStream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse()
        {
            while (!this.tokenizer.EndOfStream)
            {
                Token token = this.tokenizer.GetNextToken();

                switch (token.Type)
                {
                    case TokenType.TagIndicator:
                        // A tag is an indicator token followed by a name token. Their literals are
                        // joined to match a keyword in the list, such as "#EXTINF".
                        Token tag = this.tokenizer.GetNextToken();
                        TagBaseImplementation tagObject = this.keywordParser.Find(token.Literal + tag.Literal).Create(this.tokenizer);
                        tagObject.Parse();
                        Trace.WriteLine(tagObject);
                        
                        break;

                    case TokenType.Eof: break;

                    default:
                        string literal = token.Literal;
                        // The token is pushed back so NoTagPureString reads the whole line,
                        // including this first token.
                        this.tokenizer.Unwind(token);
                        NoTagPureString noTagContent = new NoTagPureString(tokenizer, this.keywordParser.Find(Tag.NoTagPureString));
                        noTagContent.Parse();
                        Trace.WriteLine(noTagContent);
                        break;
                }

            }
        }
    }
}
