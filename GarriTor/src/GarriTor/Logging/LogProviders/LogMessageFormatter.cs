using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GarriTor.Logging.LogProviders
{
    /// <summary>
    /// Provides convenient access to message formatting operations.
    /// </summary>
	internal static class LogMessageFormatter
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly Regex Pattern;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LogMessageFormatter()
        {
            Pattern = new Regex("PATTERN_PLACEHOLDER");
        }

        /// <summary>
        /// Closes over format parameters returning a function that will
        /// format them on demand.
        /// </summary>
        /// <param name="messageBuilder">
        /// The function that returns the current unformatted message.
        /// </param>
        /// <param name="formatParameters">
        /// The parameters to format the message with.
        /// </param>
        /// <returns>
        /// The function that will emit the current, formatted, message.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Func<string> SimulateStructuredLogging(Func<string> messageBuilder, object[] formatParameters)
		{
			Func<string> result = messageBuilder;

			// With no parameters the builder is returned as is, so the message never goes through
			// string.Format and braces in it need no escaping.
			if (formatParameters == null || formatParameters.Length == 0)
			{
				return result;
			}

			// Formatting is deferred: the builder and the placeholder rewrite run again on every
			// call of the returned function.
			return () =>
			{
				var messageFormat = messageBuilder();

				int i = 0;
				foreach (Match match in LogMessageFormatter.Pattern.Matches(messageFormat))
				{
					int number;
					// The first and last characters of each match are stripped. Inner text that
					// parses as an integer stays as a positional placeholder. Any other match
					// becomes the next index, so the first becomes "{0}" and the second "{1}".
					if (!Int32.TryParse(match.Value.Substring(1, match.Value.Length - 2), out number))
					{
						// Duplicate names each replace their own first remaining occurrence, so
						// they take successive indices in order of appearance.
						messageFormat = LogMessageFormatter.ReplaceFirst(messageFormat, match.Value, "{" + i++ + "}");
					}
				}

				try
				{
					// Invariant culture keeps numbers and dates the same whatever the thread
					// culture is.
					return string.Format(CultureInfo.InvariantCulture, messageFormat, formatParameters);
				}
				catch (FormatException ex)
				{
					// The rewritten format string is put in the message, and the original error is
					// kept as the inner exception.
					throw new FormatException("The input string '" + messageFormat + "' could not be formatted using String.Format.", ex);
				}
			};
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReplaceFirst(string text, string search, string replace)
		{
			// Ordinal search matches characters exactly, with no culture rules. Text without the
			// search string comes back unchanged.
			var position = text.IndexOf(search, StringComparison.Ordinal);
			if (position < 0)
			{
				return text;
			}
			return text.Substring(0, position) + replace + text.Substring(position + search.Length);
		}
	}
}
