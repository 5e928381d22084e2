/*
 * Holds one lexical token: its type, its source text and the stream position of its first
 * character, which Tokenizer.Unwind uses to rewind.
 */
namespace GarriTor.Container.ExtendedM3U
{
    public class Token
    {
        public Token(TokenType Type, string Literal, long unwindPosition)
        {
            this.Type = Type;
            this.Literal = Literal;
            UnwindPosition = unwindPosition;
        }

        public TokenType Type { get; }

        public string Literal { get; }

        internal long UnwindPosition { get; }

        public override string ToString()
        {
            // Literal is null for end-of-stream tokens, and the "Contents: " label is left out in
            // that case.
            return string.Format("Token: {0} {1}{2}", Type, Literal != null ? "Contents: " : "", Literal ?? "");
        }
    }
}
