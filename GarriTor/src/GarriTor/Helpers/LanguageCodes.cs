/*
 * Maps a language enum value to and from its codes through one fixed table of rows. Each lookup
 * walks the table from the top and returns the first row that matches, searching by language, by
 * three-letter code ignoring case, or by numeric code. The table is built once, when the class is
 * first used, and nothing in this class changes it afterward, so the lookups can be called in any
 * order. Many languages and codes appear in more than one row, so row order decides which row each
 * lookup returns. Moving, inserting or removing a row can change what existing callers get back.
 */
using System.Collections.Generic;
using System.Linq;
using GarriTor.Helpers.Language;

namespace GarriTor.Helpers
{
    /// <summary>
    /// Static class, so it has no instances, and all of its state is the private table below. The
    /// three lookups only read that table, and each one scans it linearly, so a lookup takes time
    /// in proportion to the number of rows. Because every lookup stops at the first match, a later
    /// row is hidden from a lookup whenever an earlier row shares the searched value. Such a row is
    /// still reachable through the other lookups if its other values are unique. A new row with a
    /// code that an earlier row already uses will therefore never be found by that code. To make it
    /// found, it has to be placed above the earlier row, and that changes the result for the
    /// earlier row's language.
    /// </summary>
    public static class LanguageCodes
    {
        /// <summary>
        /// Each row holds a short code, a three-letter code, a numeric code given as text, and the
        /// language it maps to. Some languages have more than one row, with alternate three-letter
        /// codes, and some codes are shared by several languages. Each lookup below returns the
        /// first matching row.
        /// </summary>
        private static readonly List<LanguageCode> Codes = new List<LanguageCode>
        {
            new LanguageCode("AR", "ARA", "20480", Language.Language.Arabic),
            new LanguageCode("BG", "BUL", "16393", Language.Language.Bulgarian),
            new LanguageCode("CA", "CAT", "3", Language.Language.Catalan),
            new LanguageCode("ZH", "CHI", "2052", Language.Language.Chinese_Simplified),
            new LanguageCode("CZ", "CZK", "5", Language.Language.Czech),
            new LanguageCode("CZ", "CES", "5", Language.Language.Czech),
            new LanguageCode("DA", "DAN", "6", Language.Language.Danish),
            new LanguageCode("DE", "DEU", "1031", Language.Language.German),
            new LanguageCode("DE", "GER", "1031", Language.Language.German),
            new LanguageCode("EL", "ELL", "8", Language.Language.Greek),
            new LanguageCode("EL", "GRE", "8", Language.Language.Greek),
            new LanguageCode("EN", "ENG", "1033", Language.Language.English),
            new LanguageCode("ES", "SPA", "1034", Language.Language.Spanish),
            new LanguageCode("FI", "FIN", "11", Language.Language.Finnish),
            new LanguageCode("FR", "FRE", "1036", Language.Language.French),
            new LanguageCode("FR", "FRA", "1036", Language.Language.French),
            new LanguageCode("HE", "HEB", "13", Language.Language.Hebrew),
            new LanguageCode("HU", "HUN", "14", Language.Language.Hungarian),
            new LanguageCode("IS", "ISL", "15", Language.Language.Icelandic),
            new LanguageCode("IT", "ITA", "16", Language.Language.Italian),
            new LanguageCode("JP", "JPN", "17", Language.Language.Japanese),
            new LanguageCode("KO", "KOR", "18", Language.Language.Korean),
            new LanguageCode("NL", "NLD", "19", Language.Language.Dutch),
            new LanguageCode("NL", "DUT", "19", Language.Language.Dutch),
            new LanguageCode("NO", "NOR", "20", Language.Language.Norwegian),
            new LanguageCode("PL", "POL", "21", Language.Language.Polish),
            new LanguageCode("PT", "POR", "22", Language.Language.Portuguese),
            new LanguageCode("RM", "ROH", "23", Language.Language.Romansh),
            new LanguageCode("RO", "RON", "24", Language.Language.Romanian),
            new LanguageCode("RU", "RUS", "49177", Language.Language.Russian),
            new LanguageCode("HR", "HRV", "26", Language.Language.Croatian),
            new LanguageCode("SK", "SLK", "27", Language.Language.Slovak),
            new LanguageCode("SQ", "SQI", "28", Language.Language.Albanian),
            new LanguageCode("SV", "SWE", "29", Language.Language.Swedish),
            new LanguageCode("TH", "THA", "30", Language.Language.Thai),
            new LanguageCode("TR", "TUR", "31", Language.Language.Turkish),
            new LanguageCode("UR", "URD", "32", Language.Language.Urdu),
            new LanguageCode("ID", "IND", "33", Language.Language.Indonesian),
            new LanguageCode("UK", "UKR", "34", Language.Language.Ukrainian),
            new LanguageCode("BE", "BEL", "35", Language.Language.Belarusian),
            new LanguageCode("SL", "SLV", "36", Language.Language.Slovenian),
            new LanguageCode("ET", "EST", "37", Language.Language.Estonian),
            new LanguageCode("LV", "LAV", "38", Language.Language.Latvian),
            new LanguageCode("LT", "LIT", "39", Language.Language.Lithuanian),
            new LanguageCode("TG", "TGK", "40", Language.Language.Tajik),
            new LanguageCode("FA", "FAS", "41", Language.Language.Persian),
            new LanguageCode("VI", "VIT", "42", Language.Language.Vietnamese),
            new LanguageCode("HY", "HYE", "43", Language.Language.Armenian),
            new LanguageCode("AZ", "AZE", "150524", Language.Language.Azeri),
            new LanguageCode("EU", "EUS", "45", Language.Language.Basque),
            new LanguageCode("HSB", "HSB", "46", Language.Language.Upper_Sorbian),
            new LanguageCode("MK", "MKD", "47", Language.Language.Macedonian_FYROM),
            new LanguageCode("ST", "SOT", "50", Language.Language.Setswana),
            new LanguageCode("XH", "XHO", "52", Language.Language.isiXhosa),
            new LanguageCode("ZU", "ZUL", "53", Language.Language.isiZulu),
            new LanguageCode("AF", "AFK", "54", Language.Language.Afrikaans),
            new LanguageCode("KA", "KAT", "55", Language.Language.Georgian),
            new LanguageCode("FO", "FOS", "56", Language.Language.Faroese),
            new LanguageCode("HI", "HIN", "57", Language.Language.Hindi),
            new LanguageCode("MT", "MLT", "58", Language.Language.Maltese),
            new LanguageCode("SE", "SMI", "59", Language.Language.Sami_Northern),
            new LanguageCode("GA", "IRE", "60", Language.Language.Irish),
            new LanguageCode("MS", "MSA", "62574", Language.Language.Malay),
            new LanguageCode("KK", "KAZ", "63", Language.Language.Kazakh),
            new LanguageCode("KY", "KIR", "64", Language.Language.Kyrgyz),
            new LanguageCode("SW", "SWK", "65", Language.Language.Kiswahili),
            new LanguageCode("TK", "TKM", "66", Language.Language.Turkmen),
            new LanguageCode("UZ", "UZB", "67", Language.Language.Uzbek),
            new LanguageCode("TT", "TTT", "68", Language.Language.Tatar),
            new LanguageCode("BN", "BEN", "69", Language.Language.Bengali),
            new LanguageCode("PA", "PAN", "70", Language.Language.Punjabi),
            new LanguageCode("GU", "GUJ", "71", Language.Language.Gujarati),
            new LanguageCode("OR", "ORI", "72", Language.Language.Oriya),
            new LanguageCode("TA", "TAM", "73", Language.Language.Tamil),
            new LanguageCode("TE", "TEL", "74", Language.Language.Telugu),
            new LanguageCode("KN", "KAN", "75", Language.Language.Kannada),
            new LanguageCode("ML", "MAL", "76", Language.Language.Malayalam),
            new LanguageCode("AS", "ASM", "77", Language.Language.Assamese),
            new LanguageCode("MR", "MAR", "78", Language.Language.Marathi),
            new LanguageCode("SA", "SAN", "79", Language.Language.Sanskrit),
            new LanguageCode("MN", "MON", "80", Language.Language.Mongolian),
            new LanguageCode("BO", "BOD", "81", Language.Language.Tibetan),
            new LanguageCode("CY", "CYM", "82", Language.Language.Welsh),
            new LanguageCode("KM", "KHM", "83", Language.Language.Khmer),
            new LanguageCode("LO", "LAO", "84", Language.Language.Lao),
            new LanguageCode("GL", "GLG", "86", Language.Language.Galician),
            new LanguageCode("KOK", "KOK", "87", Language.Language.Konkani),
            new LanguageCode("SYR", "SYR", "90", Language.Language.Syriac),
            new LanguageCode("SI", "SIN", "91", Language.Language.Sinhala),
            new LanguageCode("IU", "IKU", "93", Language.Language.Inuktitut),
            new LanguageCode("AM", "AMH", "94", Language.Language.Amharic),
            new LanguageCode("TZM", "TZM", "95", Language.Language.Tamazight),
            new LanguageCode("NE", "NEP", "97", Language.Language.Nepali),
            new LanguageCode("FY", "FYW", "98", Language.Language.Frisian),
            new LanguageCode("PS", "PAP", "99", Language.Language.Pashto),
            new LanguageCode("FIL", "FIL", "100", Language.Language.Filipino),
            new LanguageCode("DIV", "DIV", "101", Language.Language.Divehi),
            new LanguageCode("HA", "HAU", "104", Language.Language.Hausa),
            new LanguageCode("YO", "YBA", "106", Language.Language.Yoruba),
            new LanguageCode("QU", "QUT", "107", Language.Language.Quechua),
            new LanguageCode("NSO", "NSO", "108", Language.Language.Sesotho_sa_Leboa),
            new LanguageCode("BA", "BAS", "109", Language.Language.Bashkir),
            new LanguageCode("LB", "LTZ", "110", Language.Language.Luxembourgish),
            new LanguageCode("KL", "KAL", "111", Language.Language.Greenlandic),
            new LanguageCode("IG", "IBO", "112", Language.Language.Igbo),
            new LanguageCode("II", "III", "120", Language.Language.Yi),
            new LanguageCode("ARN", "ARN", "122", Language.Language.Mapudungun),
            new LanguageCode("MOS", "MOS", "124", Language.Language.Mohawk),
            new LanguageCode("BR", "BEB", "126", Language.Language.Breton),
            new LanguageCode("IV", "IVL", "127", Language.Language.Invariant_Language_Invariant_Country),
            new LanguageCode("UG", "UYG", "128", Language.Language.Uyghur),
            new LanguageCode("MI", "MRI", "129", Language.Language.Maori),
            new LanguageCode("OC", "OCI", "130", Language.Language.Occitan),
            new LanguageCode("CO", "COS", "131", Language.Language.Corsican),
            new LanguageCode("GSW", "GSW", "132", Language.Language.Alsatian),
            new LanguageCode("SAH", "SAH", "133", Language.Language.Yakut),
            new LanguageCode("QUT", "QUT", "134", Language.Language.Kuiche),
            new LanguageCode("RW", "RWK", "135", Language.Language.Kinyarwanda),
            new LanguageCode("WO", "WOF", "136", Language.Language.Wolof),
            new LanguageCode("PRS", "PRS", "140", Language.Language.Dari),
            new LanguageCode("GD", "GLA", "145", Language.Language.Scottish_Gaelic),
            new LanguageCode("BS", "BSB", "25626", Language.Language.Bosnian_Cyrillic),
            new LanguageCode("BS", "BSL", "30746", Language.Language.Bosnian_Latin),
            new LanguageCode("SR", "SRB", "27674", Language.Language.Serbian_Cyrillic),
            new LanguageCode("SR", "SRB", "28698", Language.Language.Serbian_Latin),
            new LanguageCode("SMN", "SMN", "9274", Language.Language.Sami_Inari),
            new LanguageCode("AZ", "AZE", "29740", Language.Language.Azeri_Cyrillic),
            new LanguageCode("SMS", "SMS", "8251", Language.Language.Sami_Skolt),
            new LanguageCode("ZH", "CHI", "31748", Language.Language.Chinese),
            new LanguageCode("ZH", "ZHO", "31748", Language.Language.Chinese),
            new LanguageCode("NN", "NYN", "2068", Language.Language.Norwegian_Nynorsk),
            new LanguageCode("BS", "BSL", "5146", Language.Language.Bosnian),
            new LanguageCode("AZ", "AZE", "30764", Language.Language.Azeri_Latin),
            new LanguageCode("SMJ", "SMJ", "31803", Language.Language.Sami_Southern),
            new LanguageCode("UZ", "UZB", "29782", Language.Language.Uzbek_Cyrillic),
            new LanguageCode("MN", "MON", "26690", Language.Language.Mongolian_Cyrillic),
            new LanguageCode("IU", "IKU", "29788", Language.Language.Inuktitut_Syllabics),
            new LanguageCode("ZH", "CHI", "31764", Language.Language.Chinese_Traditional),
            new LanguageCode("NO", "NOR", "2086", Language.Language.Norwegian_Bokmål),
            new LanguageCode("SR", "SRB", "25626", Language.Language.Serbian),
            new LanguageCode("TG", "TGK", "29798", Language.Language.Tajik_Cyrillic),
            new LanguageCode("DSB", "DSB", "11278", Language.Language.Lower_Sorbian),
            new LanguageCode("SMA", "SMA", "30779", Language.Language.Sami_Lule),
            new LanguageCode("UZ", "UZB", "29764", Language.Language.Uzbek_Latin),
            new LanguageCode("MN", "MON", "30800", Language.Language.Mongolian_Traditional_Mongolian),
            new LanguageCode("IU", "IKU", "30812", Language.Language.Inuktitut_Latin),
            new LanguageCode("TZM", "TZM", "31838", Language.Language.Tamazight_Latin),
            new LanguageCode("HA", "HAU", "26728", Language.Language.Hausa_Latin),
            new LanguageCode("ZH", "CHI", "31772", Language.Language.Chinese_Simplified_Legacy),
            new LanguageCode("ZH", "CHI", "31796", Language.Language.Chinese_Traditional_Legacy),
            new LanguageCode("KOK", "KOK", "42392", Language.Language.Undetermined),
        };

        /// <summary>
        /// Compares each row's language with the argument and stops at the first equal one. For
        /// languages listed twice, the upper row wins. Find(German) gives the DEU row rather than
        /// GER, Find(French) gives FRE rather than FRA, Find(Czech) gives CZK rather than CES, and
        /// Find(Chinese) gives the ZH/CHI/31748 row rather than the ZHO one. A caller that needs a
        /// particular alternate three-letter code cannot reach it through this method. The
        /// NoInlining attribute stops the JIT from inlining the method, so each call keeps its own
        /// stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LanguageCode Find(Language.Language language)
        {
            // First throws InvalidOperationException when no row has this language, so this never
            // returns null.
            return Codes.First(c => c.Language == language);
        }

        /// <summary>
        /// Shared three-letter codes are resolved by table order. "CHI" returns the
        /// Chinese_Simplified row (2052), because that row comes before the Chinese,
        /// Chinese_Traditional and legacy rows that also use CHI. "QUT" returns Quechua, not
        /// Kuiche. "SRB" returns Serbian_Cyrillic, not Serbian_Latin or Serbian. "AZE" returns the
        /// plain Azeri row, not Azeri_Cyrillic or Azeri_Latin. "UZB", "MON", "IKU", "TGK" and "HAU"
        /// likewise return the first, unqualified variant of each language. Alternate spellings
        /// such as "GER" or "DUT" still resolve, because every row is searched, not just the first
        /// row per language. The result can then be passed to Find, which may return a different
        /// row for the same language.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LanguageCode FindByCode3(string code)
        {
            // Null when no row has the code. The match ignores case, so the lower-case codes that
            // Matroska stores ("eng") find the "ENG" row.
            return Codes.FirstOrDefault(c => string.Equals(c.Code3, code, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Shared numeric codes are also resolved by table order. 25626 returns Bosnian_Cyrillic,
        /// because that row comes before the Serbian row with the same number. 31748 returns the
        /// ZH/CHI Chinese row, not the ZHO one. 1031 returns the DEU German row and 1036 the FRE
        /// French row. A number that several variants of one language use in their upper rows, such
        /// as 5 for Czech or 19 for Dutch, behaves the same way. Callers that pass a code matching
        /// no row get null, just as FindByCode3 returns null, and must check the result before they
        /// use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static LanguageCode FindByCode15Bit(ushort code)
        {
            // Same pattern as FindByCode3: null when no row has this numeric code. The parameter is
            // a ushort, so callers can only pass values from 0 to 65535.
            return Codes.FirstOrDefault(c => c.Code15Bit == code);
        }
    }
}
