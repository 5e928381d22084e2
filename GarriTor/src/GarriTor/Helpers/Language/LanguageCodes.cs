/*
 * Maps each Language enum value to a LanguageCode record and answers lookups the other way, from a
 * three-letter code or a 15-bit number back to the record. A single static list is the state all
 * three lookups share. The static constructor fills it once, before any member is used, and the
 * lookups only read it. Find expects exactly one entry per language and throws otherwise. The two
 * code lookups return null when nothing matches and throw only when more than one entry matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.Helpers.Language
{
    /// <summary>
    /// Static, so every caller sees the same table. Adding a language means adding one Add call in
    /// the static constructor with a Language value not already listed, since Find relies on Single
    /// and a second entry for the same value would make it throw.
    /// </summary>
    public static class LanguageCodes
    {
        /// <summary>
        /// Assigned and filled only in the static constructor and never replaced. The runtime runs
        /// that constructor before the first call to any lookup, so the lookups never see this
        /// field null. Every lookup scans the list linearly, so its cost grows with the number of
        /// entries.
        /// </summary>
        private static List<LanguageCode> codes;
        /// <summary>
        /// Returns the one entry whose Language equals the argument. Single throws
        /// InvalidOperationException when no entry matches or when two do. A Language value left
        /// out of the static constructor, or added twice, therefore surfaces here as an exception
        /// rather than a null. For example, Find(Language.English) scans every entry, finds only
        /// the one added with "EN", and returns it.
        /// </summary>
        public static LanguageCode Find(Language language)
        {
            return codes.Single(a => a.Language == language);
        }

        /// <summary>
        /// Matches on the Code3 property with the string equality operator, which is an exact,
        /// case-sensitive comparison, so "ENG" and "eng" are different keys. Any first checks for a
        /// match, then Single scans again to fetch it, which is two passes over the list on a hit.
        /// Zero matches give null and one gives the entry. Two or more make Single throw instead of
        /// returning null.
        /// </summary>
        public static LanguageCode FindByCode3(string code)
        {
            // This Any check is what turns a miss into null. Calling Single alone would throw on a
            // miss, just as Find does.
            if (codes.Any(a => a.Code3 == code))
                return codes.Single(a => a.Code3 == code);
            // Callers must handle null here, unlike Find, whose result always comes from a
            // non-null entry created in the static constructor.
            return null;
        }

        /// <summary>
        /// Same two-pass pattern as FindByCode3, but it matches the numeric Code15Bit value each
        /// LanguageCode exposes. None of the constructor calls below pass such a number, so the
        /// value each entry holds is set inside LanguageCode itself.
        /// </summary>
        public static LanguageCode FindByCode15Bit(ushort code)
        {
            // If two entries end up with the same Code15Bit and a caller asks for that number,
            // Single throws rather than picking one of them.
            if (codes.Any(a => a.Code15Bit == code))
                return codes.Single(a => a.Code15Bit == code);
            return null;
        }

        /// <summary>
        /// Builds the whole table in one pass. The order of the Add calls changes only the scan
        /// order, not which entry a lookup returns, because Single requires a unique match whatever
        /// the order.
        /// </summary>
        static LanguageCodes()
        {
            codes = new List<LanguageCode>();
            // Each entry passes the two-letter code, the three-letter code, a name and the Language
            // value. In this first group, the name repeats the three letters.
            codes.Add(new LanguageCode("AR", "ara", "ara", Language.Arabic));
            codes.Add(new LanguageCode("BG", "bul", "bul", Language.Bulgarian));
            codes.Add(new LanguageCode("CA", "cat", "cat", Language.Catalan));
            codes.Add(new LanguageCode("ZH", "zho", "zho", Language.Chinese_Simplified));
            codes.Add(new LanguageCode("CS", "ces", "ces", Language.Czech));
            codes.Add(new LanguageCode("DA", "dan", "dan", Language.Danish));
            codes.Add(new LanguageCode("DE", "deu", "deu", Language.German));
            codes.Add(new LanguageCode("EL", "ell", "ell", Language.Greek));
            codes.Add(new LanguageCode("EN", "eng", "eng", Language.English));
            codes.Add(new LanguageCode("ES", "spa", "spa", Language.Spanish));
            codes.Add(new LanguageCode("FI", "fin", "fin", Language.Finnish));
            codes.Add(new LanguageCode("FR", "fra", "fra", Language.French));
            codes.Add(new LanguageCode("HE", "heb", "heb", Language.Hebrew));
            codes.Add(new LanguageCode("HU", "hun", "hun", Language.Hungarian));
            codes.Add(new LanguageCode("IS", "isl", "isl", Language.Icelandic));
            codes.Add(new LanguageCode("IT", "ita", "ita", Language.Italian));
            codes.Add(new LanguageCode("JA", "jpn", "jpn", Language.Japanese));
            codes.Add(new LanguageCode("KO", "kor", "kor", Language.Korean));
            codes.Add(new LanguageCode("NL", "nld", "nld", Language.Dutch));
            // Norwegian_Bokmål and Norwegian_Nynorsk have their own entries in the empty group
            // further down. The codes written here belong to the generic Norwegian value only.
            codes.Add(new LanguageCode("NO", "nor", "nor", Language.Norwegian));
            codes.Add(new LanguageCode("PL", "pol", "pol", Language.Polish));
            codes.Add(new LanguageCode("PT", "por", "por", Language.Portuguese));
            codes.Add(new LanguageCode("RM", "roh", "roh", Language.Romansh));
            codes.Add(new LanguageCode("RO", "ron", "ron", Language.Romanian));
            codes.Add(new LanguageCode("RU", "rus", "rus", Language.Russian));
            codes.Add(new LanguageCode("HR", "hrv", "hrv", Language.Croatian));
            codes.Add(new LanguageCode("SK", "slk", "slk", Language.Slovak));
            codes.Add(new LanguageCode("SQ", "sqi", "sqi", Language.Albanian));
            codes.Add(new LanguageCode("SV", "swe", "swe", Language.Swedish));
            codes.Add(new LanguageCode("TH", "tha", "tha", Language.Thai));
            codes.Add(new LanguageCode("TR", "tur", "tur", Language.Turkish));
            codes.Add(new LanguageCode("UR", "urd", "urd", Language.Urdu));
            codes.Add(new LanguageCode("ID", "ind", "ind", Language.Indonesian));
            codes.Add(new LanguageCode("UK", "ukr", "ukr", Language.Ukrainian));
            // From here on, the name is often a two-letter form while the three-letter code stays
            // three letters. Code-based lookups must therefore use the field that holds the form
            // the caller has.
            codes.Add(new LanguageCode("BE", "bel", "be", Language.Belarusian));
            codes.Add(new LanguageCode("SL", "slv", "slv", Language.Slovenian));
            codes.Add(new LanguageCode("ET", "est", "est", Language.Estonian));
            codes.Add(new LanguageCode("LV", "lav", "lav", Language.Latvian));
            codes.Add(new LanguageCode("LT", "lit", "lit", Language.Lithuanian));
            codes.Add(new LanguageCode("TG", "tgk", "tg", Language.Tajik));
            codes.Add(new LanguageCode("FA", "fas", "fa", Language.Persian));
            codes.Add(new LanguageCode("VI", "vie", "vi", Language.Vietnamese));
            codes.Add(new LanguageCode("HY", "hye", "hy", Language.Armenian));
            codes.Add(new LanguageCode("AZ", "aze", "az", Language.Azeri));
            codes.Add(new LanguageCode("EU", "eus", "eu", Language.Basque));
            // Here, and in later entries such as KOK, SYR, QUZ and FIL, the first argument is
            // already three letters long. All three code strings therefore carry the same letters,
            // differing only in case.
            codes.Add(new LanguageCode("HSB", "hsb", "hsb", Language.Upper_Sorbian));
            codes.Add(new LanguageCode("MK", "mkd", "mk", Language.Macedonian_FYROM));
            codes.Add(new LanguageCode("TN", "tsn", "tn", Language.Setswana));
            codes.Add(new LanguageCode("XH", "xho", "xh", Language.isiXhosa));
            codes.Add(new LanguageCode("ZU", "zul", "zu", Language.isiZulu));
            codes.Add(new LanguageCode("AF", "afr", "af", Language.Afrikaans));
            codes.Add(new LanguageCode("KA", "kat", "ka", Language.Georgian));
            codes.Add(new LanguageCode("FO", "fao", "fo", Language.Faroese));
            codes.Add(new LanguageCode("HI", "hin", "hi", Language.Hindi));
            codes.Add(new LanguageCode("MT", "mlt", "mt", Language.Maltese));
            codes.Add(new LanguageCode("SE", "sme", "se", Language.Sami_Northern));
            codes.Add(new LanguageCode("GA", "gle", "ga", Language.Irish));
            codes.Add(new LanguageCode("MS", "msa", "ms", Language.Malay));
            codes.Add(new LanguageCode("KK", "kaz", "kk", Language.Kazakh));
            codes.Add(new LanguageCode("KY", "kir", "ky", Language.Kyrgyz));
            codes.Add(new LanguageCode("SW", "swa", "sw", Language.Kiswahili));
            codes.Add(new LanguageCode("TK", "tuk", "tk", Language.Turkmen));
            codes.Add(new LanguageCode("UZ", "uzb", "uz", Language.Uzbek));
            codes.Add(new LanguageCode("TT", "tat", "tt", Language.Tatar));
            codes.Add(new LanguageCode("BN", "ben", "bn", Language.Bengali));
            codes.Add(new LanguageCode("PA", "pan", "pa", Language.Punjabi));
            codes.Add(new LanguageCode("GU", "guj", "gu", Language.Gujarati));
            codes.Add(new LanguageCode("OR", "ori", "or", Language.Oriya));
            codes.Add(new LanguageCode("TA", "tam", "ta", Language.Tamil));
            codes.Add(new LanguageCode("TE", "tel", "te", Language.Telugu));
            codes.Add(new LanguageCode("KN", "kan", "kn", Language.Kannada));
            codes.Add(new LanguageCode("ML", "mal", "ml", Language.Malayalam));
            codes.Add(new LanguageCode("AS", "asm", "as", Language.Assamese));
            codes.Add(new LanguageCode("MR", "mar", "mr", Language.Marathi));
            codes.Add(new LanguageCode("SA", "san", "sa", Language.Sanskrit));
            codes.Add(new LanguageCode("MN", "mon", "mn", Language.Mongolian));
            codes.Add(new LanguageCode("BO", "bod", "bo", Language.Tibetan));
            codes.Add(new LanguageCode("CY", "cym", "cy", Language.Welsh));
            codes.Add(new LanguageCode("KM", "khm", "km", Language.Khmer));
            codes.Add(new LanguageCode("LO", "lao", "lo", Language.Lao));
            codes.Add(new LanguageCode("GL", "glg", "gl", Language.Galician));
            codes.Add(new LanguageCode("KOK", "kok", "kok", Language.Konkani));
            codes.Add(new LanguageCode("SYR", "syr", "syr", Language.Syriac));
            codes.Add(new LanguageCode("SI", "sin", "si", Language.Sinhala));
            codes.Add(new LanguageCode("IU", "iku", "iu", Language.Inuktitut));
            codes.Add(new LanguageCode("AM", "amh", "am", Language.Amharic));
            codes.Add(new LanguageCode("TZM", "tzm", "tzm", Language.Tamazight));
            codes.Add(new LanguageCode("NE", "nep", "ne", Language.Nepali));
            codes.Add(new LanguageCode("FY", "fry", "fy", Language.Frisian));
            codes.Add(new LanguageCode("PS", "pus", "ps", Language.Pashto));
            codes.Add(new LanguageCode("FIL", "fil", "fil", Language.Filipino));
            codes.Add(new LanguageCode("DV", "div", "dv", Language.Divehi));
            codes.Add(new LanguageCode("HA", "hau", "ha", Language.Hausa));
            codes.Add(new LanguageCode("YO", "yor", "yo", Language.Yoruba));
            codes.Add(new LanguageCode("QUZ", "quz", "quz", Language.Quechua));
            codes.Add(new LanguageCode("NSO", "nso", "nso", Language.Sesotho_sa_Leboa));
            codes.Add(new LanguageCode("BA", "bak", "ba", Language.Bashkir));
            codes.Add(new LanguageCode("LB", "ltz", "lb", Language.Luxembourgish));
            codes.Add(new LanguageCode("KL", "kal", "kl", Language.Greenlandic));
            codes.Add(new LanguageCode("IG", "ibo", "ig", Language.Igbo));
            codes.Add(new LanguageCode("II", "iii", "ii", Language.Yi));
            codes.Add(new LanguageCode("ARN", "arn", "arn", Language.Mapudungun));
            codes.Add(new LanguageCode("MOH", "moh", "moh", Language.Mohawk));
            codes.Add(new LanguageCode("BR", "bre", "br", Language.Breton));
            // The three-letter code is empty here, unlike the entries around it.
            codes.Add(new LanguageCode("IV", "", "iv", Language.Invariant_Language_Invariant_Country));
            codes.Add(new LanguageCode("UG", "uig", "ug", Language.Uyghur));
            codes.Add(new LanguageCode("MI", "mri", "mi", Language.Maori));
            codes.Add(new LanguageCode("OC", "oci", "oc", Language.Occitan));
            codes.Add(new LanguageCode("CO", "cos", "co", Language.Corsican));
            codes.Add(new LanguageCode("GSW", "gsw", "gsw", Language.Alsatian));
            codes.Add(new LanguageCode("SAH", "sah", "sah", Language.Yakut));
            codes.Add(new LanguageCode("QUT", "qut", "qut", Language.Kuiche));
            // The three-letter code here does not spell out the two-letter one ("RW" against
            // "kin"), and the same holds for entries such as GA and SQ. Neither code can be
            // derived from the other, so each must be written out.
            codes.Add(new LanguageCode("RW", "kin", "rw", Language.Kinyarwanda));
            codes.Add(new LanguageCode("WO", "wol", "wo", Language.Wolof));
            codes.Add(new LanguageCode("PRS", "prs", "prs", Language.Dari));
            codes.Add(new LanguageCode("GD", "gla", "gd", Language.Scottish_Gaelic));
            // These entries carry empty strings for both codes and the name. They exist so Find(Language)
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
            // Chinese_Traditional and the two legacy Chinese values below carry the same empty
            // codes as the rest of this group, so only Find(Language) reaches them.
            // Chinese_Simplified, by contrast, has its own codes in the first group.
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
            // Undetermined is listed last. Its two-letter code repeats the one used by the invariant
            // entry, so these two entries share that value.
            codes.Add(new LanguageCode("IV", "und", "und", Language.Undetermined));
        }
    }
}
