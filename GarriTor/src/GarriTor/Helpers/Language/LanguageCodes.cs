using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Helpers.Language
{
    /// <summary>
    /// Read-only lookup over a fixed list built once in the static constructor. Every Find method
    /// scans the whole list, so each lookup costs time in proportion to the number of entries.
    /// </summary>
    public static class LanguageCodes
    {
        /// <summary>
        /// Filled only by the static constructor, which the runtime runs before any member of this
        /// class is first used. Callers therefore never see it null or half filled.
        /// </summary>
        private static List<LanguageCode> codes;
        /// <summary>
        /// Unlike the code lookups, this one has no not-found path. Single throws unless exactly
        /// one entry carries the given language, so every Language value that callers may pass
        /// needs exactly one entry below.
        /// </summary>
        public static LanguageCode Find(Language language)
        {
            return codes.Single(a => a.Language == language);
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive, so the code must be given in the same case as
        /// the entry holds. Returns null when no entry matches.
        /// </summary>
        public static LanguageCode FindByCode3(string code)
        {
            // Any is checked first so that a code with no entry yields null rather than the
            // exception Single would throw. Single then still requires the match to be unique.
            if (codes.Any(a => a.Code3 == code))
                return codes.Single(a => a.Code3 == code);
            return null;
        }

        /// <summary>
        /// The code is compared as a whole ushort value, so the caller passes it exactly as read
        /// from the header field. Returns null when no entry matches.
        /// </summary>
        public static LanguageCode FindByCode15Bit(ushort code)
        {
            // Same two-step pattern as the three-letter lookup: Any turns "no entry" into null,
            // and Single then requires exactly one match.
            if (codes.Any(a => a.Code15Bit == code))
                return codes.Single(a => a.Code15Bit == code);
            return null;
        }

        /// <summary>
        /// Adding an entry here is the only way to make a language findable. Keep one entry per
        /// Language value, or Find(Language) will throw for that value.
        /// </summary>
        static LanguageCodes()
        {
            codes = new List<LanguageCode>();
            // Each entry passes three code strings and the Language value. In this first group,
            // the first and third strings are the same three letters.
            codes.Add(new LanguageCode("ara", "AR", "ara", Language.Arabic));
            codes.Add(new LanguageCode("bul", "BG", "bul", Language.Bulgarian));
            codes.Add(new LanguageCode("cat", "CA", "cat", Language.Catalan));
            codes.Add(new LanguageCode("zho", "ZH", "zho", Language.Chinese_Simplified));
            codes.Add(new LanguageCode("ces", "CS", "ces", Language.Czech));
            codes.Add(new LanguageCode("dan", "DA", "dan", Language.Danish));
            codes.Add(new LanguageCode("deu", "DE", "deu", Language.German));
            codes.Add(new LanguageCode("ell", "EL", "ell", Language.Greek));
            codes.Add(new LanguageCode("eng", "EN", "eng", Language.English));
            codes.Add(new LanguageCode("spa", "ES", "spa", Language.Spanish));
            codes.Add(new LanguageCode("fin", "FI", "fin", Language.Finnish));
            codes.Add(new LanguageCode("fra", "FR", "fra", Language.French));
            codes.Add(new LanguageCode("heb", "HE", "heb", Language.Hebrew));
            codes.Add(new LanguageCode("hun", "HU", "hun", Language.Hungarian));
            codes.Add(new LanguageCode("isl", "IS", "isl", Language.Icelandic));
            codes.Add(new LanguageCode("ita", "IT", "ita", Language.Italian));
            codes.Add(new LanguageCode("jpn", "JA", "jpn", Language.Japanese));
            codes.Add(new LanguageCode("kor", "KO", "kor", Language.Korean));
            codes.Add(new LanguageCode("nld", "NL", "nld", Language.Dutch));
            codes.Add(new LanguageCode("nor", "NO", "nor", Language.Norwegian));
            codes.Add(new LanguageCode("pol", "PL", "pol", Language.Polish));
            codes.Add(new LanguageCode("por", "PT", "por", Language.Portuguese));
            codes.Add(new LanguageCode("roh", "RM", "roh", Language.Romansh));
            codes.Add(new LanguageCode("ron", "RO", "ron", Language.Romanian));
            codes.Add(new LanguageCode("rus", "RU", "rus", Language.Russian));
            codes.Add(new LanguageCode("hrv", "HR", "hrv", Language.Croatian));
            codes.Add(new LanguageCode("slk", "SK", "slk", Language.Slovak));
            codes.Add(new LanguageCode("sqi", "SQ", "sqi", Language.Albanian));
            codes.Add(new LanguageCode("swe", "SV", "swe", Language.Swedish));
            codes.Add(new LanguageCode("tha", "TH", "tha", Language.Thai));
            codes.Add(new LanguageCode("tur", "TR", "tur", Language.Turkish));
            codes.Add(new LanguageCode("urd", "UR", "urd", Language.Urdu));
            codes.Add(new LanguageCode("ind", "ID", "ind", Language.Indonesian));
            codes.Add(new LanguageCode("ukr", "UK", "ukr", Language.Ukrainian));
            // From here on, the first string is often a two-letter form while the third stays
            // three letters. Code-based lookups must therefore use the field that holds the form
            // the caller has.
            codes.Add(new LanguageCode("be", "BE", "bel", Language.Belarusian));
            codes.Add(new LanguageCode("slv", "SL", "slv", Language.Slovenian));
            codes.Add(new LanguageCode("est", "ET", "est", Language.Estonian));
            codes.Add(new LanguageCode("lav", "LV", "lav", Language.Latvian));
            codes.Add(new LanguageCode("lit", "LT", "lit", Language.Lithuanian));
            codes.Add(new LanguageCode("tg", "TG", "tgk", Language.Tajik));
            codes.Add(new LanguageCode("fa", "FA", "fas", Language.Persian));
            codes.Add(new LanguageCode("vi", "VI", "vie", Language.Vietnamese));
            codes.Add(new LanguageCode("hy", "HY", "hye", Language.Armenian));
            codes.Add(new LanguageCode("az", "AZ", "aze", Language.Azeri));
            codes.Add(new LanguageCode("eu", "EU", "eus", Language.Basque));
            codes.Add(new LanguageCode("hsb", "HSB", "hsb", Language.Upper_Sorbian));
            codes.Add(new LanguageCode("mk", "MK", "mkd", Language.Macedonian_FYROM));
            codes.Add(new LanguageCode("tn", "TN", "tsn", Language.Setswana));
            codes.Add(new LanguageCode("xh", "XH", "xho", Language.isiXhosa));
            codes.Add(new LanguageCode("zu", "ZU", "zul", Language.isiZulu));
            codes.Add(new LanguageCode("af", "AF", "afr", Language.Afrikaans));
            codes.Add(new LanguageCode("ka", "KA", "kat", Language.Georgian));
            codes.Add(new LanguageCode("fo", "FO", "fao", Language.Faroese));
            codes.Add(new LanguageCode("hi", "HI", "hin", Language.Hindi));
            codes.Add(new LanguageCode("mt", "MT", "mlt", Language.Maltese));
            codes.Add(new LanguageCode("se", "SE", "sme", Language.Sami_Northern));
            codes.Add(new LanguageCode("ga", "GA", "gle", Language.Irish));
            codes.Add(new LanguageCode("ms", "MS", "msa", Language.Malay));
            codes.Add(new LanguageCode("kk", "KK", "kaz", Language.Kazakh));
            codes.Add(new LanguageCode("ky", "KY", "kir", Language.Kyrgyz));
            codes.Add(new LanguageCode("sw", "SW", "swa", Language.Kiswahili));
            codes.Add(new LanguageCode("tk", "TK", "tuk", Language.Turkmen));
            codes.Add(new LanguageCode("uz", "UZ", "uzb", Language.Uzbek));
            codes.Add(new LanguageCode("tt", "TT", "tat", Language.Tatar));
            codes.Add(new LanguageCode("bn", "BN", "ben", Language.Bengali));
            codes.Add(new LanguageCode("pa", "PA", "pan", Language.Punjabi));
            codes.Add(new LanguageCode("gu", "GU", "guj", Language.Gujarati));
            codes.Add(new LanguageCode("or", "OR", "ori", Language.Oriya));
            codes.Add(new LanguageCode("ta", "TA", "tam", Language.Tamil));
            codes.Add(new LanguageCode("te", "TE", "tel", Language.Telugu));
            codes.Add(new LanguageCode("kn", "KN", "kan", Language.Kannada));
            codes.Add(new LanguageCode("ml", "ML", "mal", Language.Malayalam));
            codes.Add(new LanguageCode("as", "AS", "asm", Language.Assamese));
            codes.Add(new LanguageCode("mr", "MR", "mar", Language.Marathi));
            codes.Add(new LanguageCode("sa", "SA", "san", Language.Sanskrit));
            codes.Add(new LanguageCode("mn", "MN", "mon", Language.Mongolian));
            codes.Add(new LanguageCode("bo", "BO", "bod", Language.Tibetan));
            codes.Add(new LanguageCode("cy", "CY", "cym", Language.Welsh));
            codes.Add(new LanguageCode("km", "KM", "khm", Language.Khmer));
            codes.Add(new LanguageCode("lo", "LO", "lao", Language.Lao));
            codes.Add(new LanguageCode("gl", "GL", "glg", Language.Galician));
            codes.Add(new LanguageCode("kok", "KOK", "kok", Language.Konkani));
            codes.Add(new LanguageCode("syr", "SYR", "syr", Language.Syriac));
            codes.Add(new LanguageCode("si", "SI", "sin", Language.Sinhala));
            codes.Add(new LanguageCode("iu", "IU", "iku", Language.Inuktitut));
            codes.Add(new LanguageCode("am", "AM", "amh", Language.Amharic));
            codes.Add(new LanguageCode("tzm", "TZM", "tzm", Language.Tamazight));
            codes.Add(new LanguageCode("ne", "NE", "nep", Language.Nepali));
            codes.Add(new LanguageCode("fy", "FY", "fry", Language.Frisian));
            codes.Add(new LanguageCode("ps", "PS", "pus", Language.Pashto));
            codes.Add(new LanguageCode("fil", "FIL", "fil", Language.Filipino));
            codes.Add(new LanguageCode("dv", "DV", "div", Language.Divehi));
            codes.Add(new LanguageCode("ha", "HA", "hau", Language.Hausa));
            codes.Add(new LanguageCode("yo", "YO", "yor", Language.Yoruba));
            codes.Add(new LanguageCode("quz", "QUZ", "quz", Language.Quechua));
            codes.Add(new LanguageCode("nso", "NSO", "nso", Language.Sesotho_sa_Leboa));
            codes.Add(new LanguageCode("ba", "BA", "bak", Language.Bashkir));
            codes.Add(new LanguageCode("lb", "LB", "ltz", Language.Luxembourgish));
            codes.Add(new LanguageCode("kl", "KL", "kal", Language.Greenlandic));
            codes.Add(new LanguageCode("ig", "IG", "ibo", Language.Igbo));
            codes.Add(new LanguageCode("ii", "II", "iii", Language.Yi));
            codes.Add(new LanguageCode("arn", "ARN", "arn", Language.Mapudungun));
            codes.Add(new LanguageCode("moh", "MOH", "moh", Language.Mohawk));
            codes.Add(new LanguageCode("br", "BR", "bre", Language.Breton));
            // The third string is empty here, unlike the entries around it.
            codes.Add(new LanguageCode("iv", "IV", "", Language.Invariant_Language_Invariant_Country));
            codes.Add(new LanguageCode("ug", "UG", "uig", Language.Uyghur));
            codes.Add(new LanguageCode("mi", "MI", "mri", Language.Maori));
            codes.Add(new LanguageCode("oc", "OC", "oci", Language.Occitan));
            codes.Add(new LanguageCode("co", "CO", "cos", Language.Corsican));
            codes.Add(new LanguageCode("gsw", "GSW", "gsw", Language.Alsatian));
            codes.Add(new LanguageCode("sah", "SAH", "sah", Language.Yakut));
            codes.Add(new LanguageCode("qut", "QUT", "qut", Language.Kuiche));
            codes.Add(new LanguageCode("rw", "RW", "kin", Language.Kinyarwanda));
            codes.Add(new LanguageCode("wo", "WO", "wol", Language.Wolof));
            codes.Add(new LanguageCode("prs", "PRS", "prs", Language.Dari));
            codes.Add(new LanguageCode("gd", "GD", "gla", Language.Scottish_Gaelic));
            // These entries carry empty strings for all three codes. They exist so Find(Language)
            // still finds one entry for each of these languages. A code lookup cannot single out
            // one of them, because they share the same empty code values.
            codes.Add(new LanguageCode("", "", "", Language.Bosnian_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Bosnian_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Serbian_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Serbian_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Sami_Inari));
            codes.Add(new LanguageCode("", "", "", Language.Azeri_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Sami_Skolt));
            codes.Add(new LanguageCode("", "", "", Language.Chinese));
            codes.Add(new LanguageCode("", "", "", Language.Norwegian_Nynorsk));
            codes.Add(new LanguageCode("", "", "", Language.Bosnian));
            codes.Add(new LanguageCode("", "", "", Language.Azeri_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Sami_Southern));
            codes.Add(new LanguageCode("", "", "", Language.Uzbek_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Mongolian_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Inuktitut_Syllabics));
            codes.Add(new LanguageCode("", "", "", Language.Chinese_Traditional));
            codes.Add(new LanguageCode("", "", "", Language.Norwegian_Bokmål));
            codes.Add(new LanguageCode("", "", "", Language.Serbian));
            codes.Add(new LanguageCode("", "", "", Language.Tajik_Cyrillic));
            codes.Add(new LanguageCode("", "", "", Language.Lower_Sorbian));
            codes.Add(new LanguageCode("", "", "", Language.Sami_Lule));
            codes.Add(new LanguageCode("", "", "", Language.Uzbek_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Mongolian_Traditional_Mongolian));
            codes.Add(new LanguageCode("", "", "", Language.Inuktitut_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Tamazight_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Hausa_Latin));
            codes.Add(new LanguageCode("", "", "", Language.Chinese_Simplified_Legacy));
            codes.Add(new LanguageCode("", "", "", Language.Chinese_Traditional_Legacy));
            // Undetermined is listed last. Its second string repeats the one used by the invariant
            // entry, so these two entries share that value.
            codes.Add(new LanguageCode("und", "IV", "und", Language.Undetermined));
        }
    }
}
