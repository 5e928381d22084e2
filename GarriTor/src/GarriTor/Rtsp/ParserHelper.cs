/*
 * String helpers for parsing and writing RTSP text: line-ending constants, a lookup from Token
 * values to header or parameter text, and cursor-based scanning. In that scanning, a ref offset
 * moves forward through a string so that successive calls read successive fields. FindKeyValue
 * locates key followed by '=' and then uses NextStringByToken to read the value up to a
 * terminator.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Rtsp
{
    public static class ParserHelper
    {
        /// <summary>
        /// Concatenates CR and LF; InterleaveBuffer searches for this pair and PublicHeader ends
        /// its line with it.
        /// </summary>
        public static string CarriageReturnLineFeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CarriageReturn + LineFeed;
            }
        }

        public static char CarriageReturnChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return '\r';
            }
        }

        public static char LineFeedChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return '\n';
            }
        }

        public static string CarriageReturn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "\r";
            }
        }

        public static string LineFeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "\n";
            }
        }

        /// <summary>
        ///     Separator between a header value and its parameters.
        /// </summary>
        public static string SemiColon => ";";

        /// <summary>
        ///     Key of the timeout parameter of the Session header.
        /// </summary>
        public static string Timeout => "timeout";

        /// <summary>
        ///     Text of a header name or parameter key.
        /// </summary>
        public static string FindToken(Token token)
        {
            switch (token)
            {
                case Token.URL: return "url";
                case Token.SEQ: return "seq";
                case Token.RTPTIME: return "rtptime";
                case Token.RTP_INFO: return "RTP-Info: ";
                case Token.SCALE: return "Scale: ";
                case Token.RTPMEASURE_MAX: return "-";
                // Any other Token value throws, so a new member needs a case here before it is
                // used.
                default: throw new ArgumentOutOfRangeException(nameof(token));
            }
        }

        /// <summary>
        /// Returns the text from offset up to the next token and moves offset past that token. When
        /// the token is absent, it returns the rest and moves offset to the end. E.g. "a;b" with
        /// ";" returns "a" and leaves offset at 2. Null input returns null; empty input, or an
        /// offset at or past the end, returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string NextStringByToken(string stringToSearch, ref int offset, string token)
        {
            if (stringToSearch == null)
            {
                return null;
            }
            if (stringToSearch.Length == 0)
            {
                return "";
            }
            if (offset >= stringToSearch.Length)
            {
                return "";
            }
            var tokenIndex = stringToSearch.IndexOf(token, offset, StringComparison.Ordinal);
            if (tokenIndex == -1)
            {
                var result = stringToSearch.Substring(offset, stringToSearch.Length - offset);
                offset = stringToSearch.Length;
                return result;
            }
            var result2 = stringToSearch.Substring(offset, tokenIndex - offset);
            offset = tokenIndex + token.Length;
            return result2;
        }

        /// <summary>
        /// Searches from offset for key immediately followed by '='; an occurrence without '=' is
        /// skipped and the search resumes after it. E.g. "x;timeout=60\r" with key "timeout" and
        /// terminator CR returns "60". Returns an empty string when the input is null or empty or
        /// no such key is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindKeyValue(string stringToSearch, ref int offset, string key, string terminatedBy)
        {
            do
            {
                if (stringToSearch == null)
                {
                    return "";
                }
                if (stringToSearch.Length == 0)
                {
                    return "";
                }
                var keyIndex = stringToSearch.IndexOf(key, offset, StringComparison.Ordinal);
                if (keyIndex == -1 || keyIndex + 1 == stringToSearch.Length || keyIndex + key.Length >= stringToSearch.Length)
                {
                    return "";
                }
                offset = keyIndex + key.Length;
            }
            while (stringToSearch[offset] != '=');
            offset += 1;
            return NextStringByToken(stringToSearch, ref offset, terminatedBy);
        }

        /// <summary>
        /// Reads the value up to a carriage return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindKeyValue(string stringToSearch, ref int offset, string key)
        {
            return FindKeyValue(stringToSearch, ref offset, key, CarriageReturn);
        }

        /// <summary>
        /// Searches from the start with a local offset, for callers that need only one value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindKeyValue(string stringToSearch, string key)
        {
            var offset = 0;
            return FindKeyValue(stringToSearch, ref offset, key);
        }

        /// <summary>
        /// Cuts at whichever of CR or LF comes first, e.g. "abc\r\n" gives "abc". Input without
        /// either is returned as is, and null input throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string StripStringFromTerminationCharacters(string stringToStrip)
        {
            var carriageReturnIndex = stringToStrip.IndexOf(CarriageReturnChar);
            var lineFeedIndex = stringToStrip.IndexOf(LineFeedChar);
            if (carriageReturnIndex == -1 && lineFeedIndex == -1)
            {
                return stringToStrip;
            }
            var endIndex = carriageReturnIndex;
            if (lineFeedIndex != -1 && (carriageReturnIndex == -1 || lineFeedIndex < carriageReturnIndex))
            {
                endIndex = lineFeedIndex;
            }
            return endIndex == -1 ? stringToStrip : stringToStrip.Substring(0, endIndex);
        }

        /// <summary>
        /// True only for a line feed; a carriage return alone gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCarriageReturnLineFeed(char token)
        {
            return token == '\n';
        }

        /// <summary>
        /// Each character of tokens is trimmed from both ends independently, not as a sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TrimBy(string inputString, string tokens)
        {
            return inputString.Trim(tokens.ToCharArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Quote(string inputString)
        {
            return "\"" + inputString + "\"";
        }
    }
}
