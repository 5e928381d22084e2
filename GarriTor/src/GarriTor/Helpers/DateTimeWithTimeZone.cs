/*
 * Parses date-time text that may end in a time-zone abbreviation the framework parser does not
 * accept. A fixed table pairs each abbreviation with a numeric offset or "Z", and the static
 * constructor loads those pairs into a hashtable before the class is first used.
 * ConvertWithTimezone tries a plain Convert.ToDateTime first. Only when that throws
 * FormatException does it swap the trailing abbreviation for its offset and parse once more. Every
 * parse failure reaches the caller as a FormatException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

namespace GarriTor.Helpers
{
    internal static class DateTimeWithTimeZone
    {
        /// <summary>
        /// Each row holds an abbreviation, an offset written as a sign and four digits (hours then
        /// minutes) or "Z", and a description; the constructor reads only the first two.
        /// Abbreviations must stay unique: a repeated one would make Hashtable.Add throw inside the
        /// static constructor, and the class would then fail with TypeInitializationException on
        /// every use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly String[][] TimeZones =
            {
                new[] { "CAST", "+0930", "Central Australian Standard Time" },
                new[] { "CADT", "+1030", "Central Australian Daylight Time" },
                new[] { "AST", "-0400", "Atlantic Standard Time" },
                new[] { "AKST", "-0900", "Alaska Standard Time" },
                new[] { "MST", "-0700", "Mountain Standard Time" },
                new[] { "HST", "-1000", "Hawaiian Standard Time" },
                new[] { "ChST", "+1000", "Chamorro Standard Time" },
                new[] { "HJS", "+0430", "Hijri-Shamsi" },
                new[] { "NT", "-0330", "Newfoundland Time" },
                new[] { "PST", "-0800", "Pacific Standard Time" },
                new[] { "EST", "-0500", "Eastern Standard Time" },
                new[] { "CST", "-0600", "Central Standard Time" },
                new[] { "ART", "+0200", "(Arabic) Egypt Standard Time " },
                new[] { "NFT", "+1130", "Norfolk (Island)" },
                new[] { "EDT", "-0400", "Eastern Daylight Time" },
                new[] { "MDT", "-0600", "Mountain Daylight Time" },
                new[] { "EWT", "-0400", "Eastern War Time" },
                new[] { "ACST", "+0930", "Australian Central Standard Time" },
                new[] { "ACDT", "+1030", "Australian Central Summer Time" },
                new[] { "AEST", "+1000", "Australian Eastern Standard Time" },
                new[] { "CDT", "-0500", "Central Daylight Time" },
                new[] { "JST", "+0900", "Japan Standard Time" },
                new[] { "SAST", "+0200", "(South) Africa Standard Time" },
                new[] { "WAT", "+0100", "West Africa Time" },
                new[] { "CCT", "+0800", "China Coast" },
                new[] { "HKT", "+0800", "Hong Kong" },
                new[] { "PDT", "-0700", "Pacific Daylight Time" },
                new[] { "AFT", "+0430", "Afghanistan" },
                new[] { "CPT", "-0600", "Central Peace Time" },
                new[] { "TRT", "+0200", "(Arabic) Turkey" },
                new[] { "MWT", "-0600", "Mountain War Time" },
                new[] { "KST", "+0900", "Korean Standard Time" },
                new[] { "AWDT", "+0900", "Australian Western Daylight Time" },
                new[] { "CEDT", "+0200", "Central European Daylight Time" },
                new[] { "CET", "+0100", "Central European Time" },
                new[] { "EET", "+0300", "Eastern Europe Time" },
                new[] { "MPT", "-0700", "Mountain Peace Time" },
                new[] { "HAST", "-1000", "Hawaiian-Aleutian Standard Time" },
                new[] { "GST", "+1000", "Guam Std. Time" },
                new[] { "UTC", "Z", "Coordinated Universal Time" },
                new[] { "IST", "+0530", "India Standard Time" },
                new[] { "ACWST", "+0845", "Australian Central W. Std Time" },
                new[] { "NZDT", "+1300", "New Zealand Daylight Time" },
                new[] { "AKDT", "-0800", "Alaska Standard Daylight Time" },
                new[] { "SST", "-1100", "Samoa Standard Time" },
                new[] { "AWST", "+0800", "Australian Western Standard Time" },
                new[] { "CEST", "+0200", "Central European Summer Time (Cf. HAEC)" },
                new[] { "WEST", "+0100", "Western European Summer Time (Cf. CEST)" },
                new[] { "FST", "+0200", "French Summer Time (Cf. HAEC)" },
                new[] { "BRIT", "+0100", "British Summer Time (Cf. IST and WEST)" },
                new[] { "EADT", "+1100", "Eastern Australian Daylight Time" },
                new[] { "AEDT", "+1100", "Australian Eastern Daylight Time" },
                new[] { "EPT", "-0500", "Eastern Peace Time" },
                new[] { "NDT", "-0230", "Newfoundland Daylight Time" },
                new[] { "IT", "+0330", "Iran Time" },
                new[] { "NZT", "+1130", "Nightly Zulu Time" },
                new[] { "ZP4", "+0400", "USSR Zone 3" },
                new[] { "HADT", "-0900", "Hawaiian-Aleutian Daylight Time" },
                new[] { "GMT", "Z", "Greenwich Mean Time" },
                new[] { "AT", "-0100", "Azores Time" },
                new[] { "UT", "Z", "Universal Time" },
                new[] { "NST", "+1100", "New Guinea" },
                new[] { "BT", "+0500", "Baluchistan (Pakistan)" },
                new[] { "PKT", "+0500", "Pakistan" },
                new[] { "PPT", "-0800", "Pacific Peace Time" },
                new[] { "PWT", "-0700", "Pacific War Time" },
                new[] { "BDT", "-0800", "Bering Daylight Time" },
                new[] { "PDST", "-0800", "Pacific Daylight Savings Time" },
                new[] { "HAP", "-0700", "Heure Avancée du Pacifique" },
                new[] { "MEST", "+0200", "Middle European Summer Time (Same Zone as CEST)" },
                new[] { "MET", "+0100", "Middle European Time (Frequent typo for CET)" },
                new[] { "NZST", "+1200", "New Zealand Standard Time" },
                new[] { "SJT", "+0700", "South Asia" },
                new[] { "BST", "+0600", "Bangladesh Standard Time" },
                new[] { "WST", "-1100", "Western Standard Time or Samoa Time" },
                new[] { "EAT", "+0300", "Eastern African Time" },
                new[] { "MSK", "+0300", "Moscow" },
                new[] { "Y01", "-0900", "Yukon, Canada" },
                new[] { "IDLW", "-1200", "Intl. Date Line West" },
                new[] { "EEST", "+0300", "Eastern European Summer Time" },
                new[] { "CWT", "-0500", "Central War Time" },
                new[] { "ZP5", "+0500", "USSR Zone 4" },
                new[] { "AHST", "-1000", "Alaska-Hawaii Std Time" },
                new[] { "X1", "+1200", "New Zealand Time Zone NZT" },
                new[] { "WIB", "+0700", "Waktu Indonesia Barat" },
                new[] { "ZP6", "+0600", "USSR Zone 5" },
            };

        /// <summary>
        /// Maps abbreviation to offset string, such as "EST" to "-0500". It is filled once and only
        /// read afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        private static readonly Hashtable ZoneTable;

        /// <summary>
        /// The runtime runs this once, before the first access to the class, so ConvertWithTimezone
        /// always finds the table filled.
        /// </summary>
        static DateTimeWithTimeZone()
        {
            // The initial capacity of 50 is only a starting size; the table grows as rows are
            // added, so it holds every row.
            ZoneTable = new Hashtable(50);

            foreach (var abbreviations in TimeZones)
            {
                ZoneTable.Add(abbreviations[0], abbreviations[1]);
            }
        }

        /// <summary>
        /// For text such as "10:00 EST" that the first parse rejects, the key "EST" maps to "-0500"
        /// and "10:00 -0500" is parsed instead. The framework then converts a time carrying an
        /// offset to local time, so the result is not the clock time written in the text.
        /// </summary>
        public static DateTime ConvertWithTimezone(string StrDate)
        {
            try
            {
                // Parsing uses the current culture, so the same text can succeed on one machine
                // and fail on another. Text already holding a form the parser knows never reaches
                // the table.
                return Convert.ToDateTime(StrDate);
            }
            catch (FormatException)
            {
                // The zone name is the last word of the text, after its last space.
                var zoneStart = StrDate.LastIndexOf(" ", StringComparison.Ordinal);

                // Text with no space skips the lookup and goes straight to the rethrow below.
                if (zoneStart != -1)
                {
                    // The key is everything after the space up to the end of the string. It
                    // must match a table key exactly, including case, because Hashtable uses the
                    // default string comparison.
                    var zoneKey = StrDate.Substring(zoneStart + 1);
                    // The Hashtable indexer returns null for a missing key, and "as string" turns
                    // any non-string value into null as well. Both cases fall through to the
                    // rethrow.
                    var zoneValue = ZoneTable[zoneKey] as string;

                    if (zoneValue != null)
                    {
                        // Replace changes every occurrence of the key in the text, not only the
                        // trailing one, and it matches case exactly. For example, with key "AT",
                        // the text "SAT 10:00 AT" becomes "S-0100 10:00 -0100".
                        var strDateReplaced = StrDate.Replace(zoneKey, zoneValue);

                        try
                        {
                            // Zone keys "UTC", "GMT" and "UT" become "Z" here. The text then
                            // carries a trailing " Z", and whether that parses is left to
                            // Convert.ToDateTime.
                            return Convert.ToDateTime(strDateReplaced);
                        }
                        catch (FormatException)
                        {
                            // The caller sees the error from the rewritten text, not the first
                            // one. Exceptions other than FormatException are not caught at either
                            // level and pass straight out.
                            throw;
                        }
                    }
                }
                // This rethrows the first parse's FormatException with its stack trace kept. It
                // covers text with no space and keys not in the table.
                throw;
            }
        }
    }
}
