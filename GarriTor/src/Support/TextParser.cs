/*
 * Scans header-style text by position. ReadToken cuts at the next separator, and ReadValue finds a
 * key followed by '=' and reads the token after it. The position is passed by ref and advanced
 * past what was consumed, so calls can be chained over one string. StripTrailing cuts text at a
 * line break or value separator.
 */
using System.IO;

namespace Support
{
    internal sealed class TextParser
    {
        public static string HeaderSeparator
        {
            get { return LineBreak + ValueSeparator; }
        }

        public static char CarriageReturn
        {
            get { return '\r'; }
        }

        public static string LineBreak
        {
            get { return Formats.ႷႰ(8, 23, 1989078112); }
        }

        public static string ValueSeparator
        {
            get { return DecodeContext.DecodeString(null, 1018957189, null, 4); }
        }

        /// <summary>
        /// Example: text "a;b", position 0, separator ";" finds index 1, returns "a" and moves
        /// position to 2. Position skips only one character, so a longer separator leaves its
        /// remaining characters at the start of the next token.
        /// </summary>
        public static string ReadToken(string text, ref int position, string separator)
        {
            if (text == null)
            {
                return null;
            }

            if (text.Length == 0)
            {
                return DashUriSource.ႣႨ(null, 0, 1624528793, 4);
            }

            if (position >= text.Length)
            {
                return DashUriSource.ႣႨ(null, 13, 1624528793, 4);
            }

            int index = text.IndexOf(separator, position);
            if (index == -1)
            {
                // With no separator left, the remainder is returned and position moves to the end.
                // The next call then takes the early-return branch above.
                string rest = text.Substring(position, text.Length - position);
                position = text.Length;
                return rest;
            }

            string token = text.Substring(position, index - position);
            position = index + 1;
            return token;
        }

        public static string ReadValue(string text, ref int position, string key)
        {
            if (text == null)
            {
                return DashUriSource.ႣႨ(null, 0, 1624528798, 3);
            }

            if (text.Length == 0)
            {
                return DashUriSource.ႣႨ(null, 9, 1624528798, 3);
            }

            // The key matches as a plain substring from position, so it can also match inside a
            // longer name.
            int index = text.IndexOf(key, position);
            if (index == -1)
            {
                return DashUriSource.ႣႨ(null, 12, 1624528794, 7);
            }

            // A key at the very end leaves no room for '=' and a value.
            if (index + key.Length >= text.Length)
            {
                return DashUriSource.ႣႨ(null, 10, 1624528795, 6);
            }

            // Position moves past the key before the '=' check, so a failed check still advances
            // it.
            position = index + key.Length;
            if (text[position] != '=')
            {
                return DashUriSource.ႣႨ(null, 10, 1624528795, 6);
            }

            position = position + 1;
            return ReadToken(text, ref position, GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071312, 1, 7, null));
        }

        /// <summary>
        /// Always searches from the start and discards the final position.
        /// </summary>
        public static string ReadFromStart(string text, string key)
        {
            int position = 0;
            return ReadValue(text, ref position, key);
        }

        public static string StripTrailing(string text)
        {
            // Both indexes are -1 when their marker is absent. When the helper yields -1 the text
            // comes back whole; null text throws.
            int end = GarriTor.MP4Toolkit.MP4StreamReader.Ⴈ(text.IndexOf(LineBreak), text.IndexOf(ValueSeparator), 25, 11);

            if (end == -1)
            {
                return text;
            }

            return text.Substring(0, end);
        }

        /// <summary>
        /// Only '\n' counts; CarriageReturn is not treated as a newline.
        /// </summary>
        public static bool IsNewline(char value)
        {
            return value == '\n';
        }

        internal static void WriteToStream<T0>(T0 stream, byte[] buffer, int offset, int count, int key, int check) where T0 : Stream
        {
            // Writes only when check XOR key equals 111; otherwise nothing is written and no error
            // is raised.
            if (((check ^ key) - 111) == 0)
            {
                stream.Write(buffer, offset, count);
            }
        }
    }
}
