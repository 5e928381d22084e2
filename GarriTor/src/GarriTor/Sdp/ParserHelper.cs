using System;

namespace GarriTor.Sdp
{
    /// <summary>
    ///     Helpful functions for parsing data into session description parser.
    /// </summary>
    public static class ParserHelper
    {
        /// <summary>
        ///     Combination of carriage return and line feed, use for new line insert.
        /// </summary>
        /// <value>The carriage return line feed.</value>
        public static string CarriageReturnLineFeed => CarriageReturn + LineFeed;

        /// <summary>
        /// Char form of CarriageReturn, for char-based comparisons.
        /// </summary>
        public static char CarriageReturnChar => '\r';

        /// <summary>
        ///     Character carriage return, used for new line insert.
        /// </summary>
        /// <value>The carriage return.</value>
        public static string CarriageReturn => "\r";

        /// <summary>
        ///     Character line feed, used for new line insert.
        /// </summary>
        /// <value>The line feed.</value>
        public static string LineFeed => "\n";

        /// <summary>
        /// Separator between the values of one SDP line.
        /// </summary>
        public static string Space => " ";

        /// <summary>
        ///     Move to next set of string data after partition token.
        /// </summary>
        /// <param name="stringToSearch">The string to search.</param>
        /// <param name="offset">The offset into string to set new start position of string.</param>
        /// <param name="token">The token on which to partition the string.</param>
        /// <returns>System.String.</returns>
        public static string NextStringByToken(string stringToSearch, ref int offset, string token)
        {
            // Null input gives null, but empty input or an offset at or past the end gives "".
            if (stringToSearch == null) return null;
            if (stringToSearch.Length == 0) return "";
            if (offset >= stringToSearch.Length) return "";

            var index = stringToSearch.IndexOf(token, offset);
            // end of string
            if (index == -1)
            {
                // No more tokens: returns the rest of the string and moves offset to the end, so
                // the next call returns "".
                var ret = stringToSearch.Substring(offset, stringToSearch.Length - offset);
                offset = stringToSearch.Length;
                return ret;
            }
            // get string before token except token
            var format = stringToSearch.Substring(offset, index - offset);
            // Skips only one character past the token start, so this assumes a one-character
            // token; for "a=b;c" with token ";", offset 0 gives "a=b" and offset becomes 4.
            offset = index + 1;
            return format;
        }

        /// <summary>
        ///     Move to next set of string data after partition token and convert it to integer when possible.
        /// </summary>
        /// <param name="stringToSearch">The string to search.</param>
        /// <param name="offset">The offset into string to set new start position of string.</param>
        /// <param name="token">The token on which to partition the string.</param>
        /// <returns>System.Int32.</returns>
        public static int NextStringByTokenToInt(string stringToSearch, ref int offset, string token)
        {
            // Any text that does not parse, including "" or null, gives 0, so 0 cannot be told
            // apart from a missing value.
            var value = 0;
            if (int.TryParse(NextStringByToken(stringToSearch, ref offset, token), out value)) return value;

            return 0;
        }

        /// <summary>
        ///     Finds a key and gets its value in a string which has key=value;...
        /// </summary>
        /// <param name="stringToSearch">The string to search.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="key">The key to search for.</param>
        /// <returns>System.String.</returns>
        public static string FindKeyValue(string stringToSearch, ref int offset, string key)
        {
            if (stringToSearch == null) return "";
            if (stringToSearch.Length == 0) return "";
            // Plain substring search: the key may match inside a longer key, so matches not
            // followed directly by '=' are skipped.
            var index = stringToSearch.IndexOf(key, offset);
            while (index != -1 && index + key.Length < stringToSearch.Length && stringToSearch[index + key.Length] != '=')
                index = stringToSearch.IndexOf(key, index + 1);
            if (index == -1) return "";
            if (index + 1 == stringToSearch.Length) return "";
            // Offset moves past the key even when the lookup fails, so the caller's offset changes
            // on a "" result.
            offset = index + key.Length;
            // The key must be followed directly by '='; for "rate=8000;mode=1" and key "mode",
            // offset lands on "1".
            if (offset >= stringToSearch.Length || stringToSearch[offset] != '=') return "";
            offset += 1;

            // The value runs to the next ';' or to the end of the string.
            var keyValue = NextStringByToken(stringToSearch, ref offset, ";");
            return keyValue;
        }

        /// <summary>
        ///     Finds a key and gets its value in a string which has key=value;... If you need to find
        ///     a key after an already found key use <see cref="FindKeyValue(string,ref int,string)" />
        /// </summary>
        /// <param name="stringToSearch">The string to search.</param>
        /// <param name="key">The key to search for.</param>
        /// <returns>System.String.</returns>
        public static string FindKeyValue(string stringToSearch, string key)
        {
            // Always searches from the start; only the first occurrence of the key is found.
            var offset = 0;
            return FindKeyValue(stringToSearch, ref offset, key);
        }

        /// <summary>
        ///     Removes any CR/LF.
        /// </summary>
        /// <param name="stringToStrip">The string to strip.</param>
        /// <returns>System.String.</returns>
        public static string StripStringFromTerminationCharacters(string stringToStrip)
        {
            var crIndex = stringToStrip.IndexOf(CarriageReturn, StringComparison.Ordinal);
            var lfIndex = stringToStrip.IndexOf(LineFeed, StringComparison.Ordinal);
            // Takes whichever of CR or LF comes first; for "abc\r\n" the cut is at 3, giving
            // "abc".
            var crLfIndex = crIndex == -1 ? lfIndex : lfIndex == -1 ? crIndex : Math.Min(crIndex, lfIndex);
            // Everything after the first line break is dropped too, not just the terminators.
            if (crLfIndex != -1) return stringToStrip.Substring(0, crLfIndex);

            return stringToStrip;
        }
    }
}
