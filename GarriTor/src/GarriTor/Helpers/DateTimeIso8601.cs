/*
 * Parses date-time text into a DateTime in two stages inside one static method. Text matching a
 * first regex is treated as a year, week number and weekday, and is turned into a calendar date by
 * arithmetic. If nothing follows that part, the date is returned at once. Otherwise it is
 * rewritten as calendar text with the trailing part kept, and passed to the second stage. That
 * stage rounds every number matched by another regex to seven decimal places, then tries a list of
 * exact formats chosen by allowTwoYear. All patterns and formats are strings returned by
 * kQIDpGJZohJ3hwkQOM.eHKWi70hB.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Text.RegularExpressions;
using lJ0JeNlhA6HyY5T4sa;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Holds no state, so Parse can be called from any thread without setup or ordering concerns.
    /// </summary>
    internal static class DateTimeIso8601
    {
        /// <summary>
        /// The rounding mode is applied only to the fractional numbers rewritten before exact
        /// parsing. allowTwoYear only selects which format list is tried. Invalid text ends in a
        /// FormatException, either thrown here or by DateTime.ParseExact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime Parse(string dateString, MidpointRounding rounding = MidpointRounding.ToEven,
            bool allowTwoYear = false)
        {
            // A new Regex is built on every call and never cached. A null dateString makes
            // Regex.Match throw ArgumentNullException before any parsing starts.
            Match match =
                new Regex(
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70512)).Match(dateString);

            // When this pattern does not match, the string goes unchanged to the rounding and
            // format stage below.
            if (match.Success)
            {
                int year = int.Parse(match.Groups[1].Value);
                // The week number is made by joining the text of groups 3 and 4 before parsing, so
                // the two pieces together give the digits. For example, "0" and "7" give 7.
                int weekOfYear = int.Parse(match.Groups[3].Value + match.Groups[4].Value);
                int dayOfWeek = int.Parse(match.Groups[5].Value);

                // Year 1 to 9999 matches the range DateTime accepts. Week 53 passes this check
                // even for years that have only 52 weeks; the check further down handles that
                // case.
                if (year < 1 || year > 9999 || weekOfYear < 1 || weekOfYear > 53 || dayOfWeek < 1 || dayOfWeek > 7)
                {
                    throw new FormatException();
                }

                // new DateTime(year, 1, 1) has Kind Unspecified, and the week-date result keeps
                // it.
                DateTime jan1 = new DateTime(year, 1, 1);
                // DayOfWeek counts Sunday as 0 and Saturday as 6. A Friday or Saturday January 1st
                // moves forward to the next Monday: +3 days lands on January 4th, +2 on January
                // 3rd. Any other start moves back or forward to that week's Monday; Thursday gives
                // -3 and Sunday gives +1. Week 1 therefore always contains January 4th, and its
                // Monday may fall in the previous year.
                DateTime firstMonday = (int)jan1.DayOfWeek >= (int)DayOfWeek.Friday
                    ? jan1.AddDays(8 - (int)jan1.DayOfWeek)
                    : jan1.AddDays(1 - (int)jan1.DayOfWeek);
                // Whole weeks plus the weekday offset from the first Monday. For example, week 2,
                // day 3 adds 7 + 2 = 9 days, which is the Wednesday of the second week.
                DateTime result = firstMonday.AddDays(((weekOfYear - 1) * 7) + dayOfWeek - 1);

                // Only weeks 52 and 53 are checked. The computed date is compared with the result
                // of a recursive Parse on its own year joined to a fixed suffix. That call uses
                // the default rounding and allowTwoYear false, so any week date past that limit is
                // rejected.
                if (weekOfYear > 51 && result > Parse(result.Year + kQIDpGJZohJ3hwkQOM.eHKWi70hB(70602)))
                {
                    throw new FormatException();
                }

                if (match.Groups[6].Success)
                {
                    // The computed date is formatted with the invariant culture, and the text of
                    // group 6 is appended. The combined string then continues through the same
                    // rounding and exact-format path as any other input.
                    dateString = result.ToString(kQIDpGJZohJ3hwkQOM.eHKWi70hB(70618), CultureInfo.InvariantCulture) + match.Groups[6].Value;
                }
                else
                {
                    // With no trailing part, the result is the bare date at midnight.
                    return result;
                }
            }

            //Seconds and miliseconds
            Regex fractionalRegex = new Regex(kQIDpGJZohJ3hwkQOM.eHKWi70hB(70642));

            // When no part of the string matches, it skips the rewrite and goes straight to exact
            // parsing.
            if (fractionalRegex.IsMatch(dateString))
            {
                // Each match is cut to its first 10 characters, so digits beyond that are dropped
                // before rounding. A comma becomes a dot, and the text is parsed with the
                // invariant culture. It is then rounded to 7 places, the tick resolution of
                // DateTime, using the caller's rounding mode. For example, "5,12345678" becomes
                // 5.1234568.
                dateString = fractionalRegex.Replace(dateString, m =>
                    decimal.Round(decimal.Parse(m.Value.Substring(0, Math.Min(m.Value.Length, 10)).Replace(',', '.'),
                                CultureInfo.InvariantCulture),
                            7, rounding)
                        .ToString(CultureInfo.InvariantCulture));
            }

            // The two lists share most entries but are not the same. The allowTwoYear list puts
            // extra entries between the shared pairs and does not include a few entries found in
            // the other list.
            string[] dateFormats = allowTwoYear
                ? new[]
                {
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70680), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70706),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73620), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73642),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70728), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70788),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73660), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73716),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70844), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70904),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73768), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73824),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70960), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71018),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73876), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73930),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71072), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71130),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73980), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74034),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71184), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71240),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74084), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74136),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71292), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71348),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74184), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74236),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71400), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71454),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74284), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74334),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71504), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71558),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74380), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74430),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71608), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71658),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74476), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74522),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71704), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71754),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74564), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74610),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71800), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71848),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74652), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74696),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71892), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71940),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74736), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74780),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71984), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72028),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74820), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74860),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72068), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72124),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74898), kQIDpGJZohJ3hwkQOM.eHKWi70hB(74950),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72176), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72232),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(74998), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75050),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72284), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72338),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75098), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75148),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72388), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72442),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75194), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75244),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72492), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72544),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75290), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75338),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72592), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72644),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75382), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75430),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72692), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72742),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75474), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75520),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72788), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72838),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75562), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75608),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73068), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73114),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75650), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75692),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73156), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73202),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75730), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75772),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73244), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73288),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75810), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75850),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73328), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73372),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75886), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75926),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73412), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73452),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(75962), kQIDpGJZohJ3hwkQOM.eHKWi70hB(75998),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73488), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73526),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(76032), kQIDpGJZohJ3hwkQOM.eHKWi70hB(76066),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73560), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73592),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(76096), kQIDpGJZohJ3hwkQOM.eHKWi70hB(76124)
                }
                : new[]
                {
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70680), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70706),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70728), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70788),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70844), kQIDpGJZohJ3hwkQOM.eHKWi70hB(70904),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(70960), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71018),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71072), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71130),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71184), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71240),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71292), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71348),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71400), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71454),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71504), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71558),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71608), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71658),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71704), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71754),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71800), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71848),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71892), kQIDpGJZohJ3hwkQOM.eHKWi70hB(71940),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(71984), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72028),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72068), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72124),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72176), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72232),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72284), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72338),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72388), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72442),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72492), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72544),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72592), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72644),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72692), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72742),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72788), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72838),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72884), kQIDpGJZohJ3hwkQOM.eHKWi70hB(72932),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(72976), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73024),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73068), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73114),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73156), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73202),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73244), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73288),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73328), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73372),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73412), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73452),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73488), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73526),
                    kQIDpGJZohJ3hwkQOM.eHKWi70hB(73560), kQIDpGJZohJ3hwkQOM.eHKWi70hB(73592)
                };

            // Each format is tried in turn, and the first full match wins. Only leading and
            // trailing whitespace is allowed. No other DateTimeStyles are set, so the Kind of the
            // result depends on the format that matched. If no format fits, a FormatException is
            // thrown.
            return DateTime.ParseExact(dateString, dateFormats,
                CultureInfo.InvariantCulture, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite);
        }
    }
}
