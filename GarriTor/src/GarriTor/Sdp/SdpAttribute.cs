/*
 * Represents one SDP attribute line in one of two shapes. In the flag shape, only KeyValue.Key is
 * used and IsProperty is true. In the valued shape, a key carries a value, optionally followed by
 * extra key=value pairs in KeyValueList. Parse chooses the shape from where the first ':' falls,
 * and ToString writes the same shape back. FindKeyValue searches the extra pairs, and
 * CreateKeyValue builds a valued attribute without parsing.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace GarriTor.Sdp
{
    public class SdpAttribute : SdpBaseField
    {
        private AttributeKeyValue keyValue;

        /// <summary>
        /// Extra pairs that follow the main value; the list is created once, never replaced, and
        /// filled by Parse or by callers through KeyValueList.
        /// </summary>
        private readonly List<AttributeKeyValue> keyValueList;

        private bool isProperty;

        public SdpAttribute()
        {
            keyValueList = new List<AttributeKeyValue>();
            FieldType = SdpFieldType.Attribute;
            // A new attribute starts as a flag; Parse or CreateKeyValue switch it to the valued
            // form.
            IsProperty = true;
            KeyValue = new AttributeKeyValue();
        }

        public AttributeKeyValue KeyValue
        {
            get
            {
                return keyValue;
            }
            set
            {
                keyValue = value;
            }
        }

        public List<AttributeKeyValue> KeyValueList
        {
            get
            {
                return keyValueList;
            }
        }

        public bool IsProperty
        {
            get
            {
                return isProperty;
            }

            set
            {
                isProperty = value;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            var num = 0;
            KeyValue.Key = ParserHelper.NextStringByToken(text, ref num, ":");
            // Only when the key ends exactly one character after the first ':' does the line carry
            // a value; otherwise it stays a flag as set by the constructor and parsing stops.
            if (text.IndexOf(":", StringComparison.Ordinal) + 1 == num)
            {
                IsProperty = false;
            }
            else
            {
                return true;
            }
            if (num < text.Length)
            {
                string endToken = " ";
                // Keys starting with 'x' take their value up to ParserHelper.CarriageReturn
                // instead of the next space.
                if (KeyValue.Key[0] == 'x')
                {
                    endToken = ParserHelper.CarriageReturn;
                }
                // With exactly one '=' and no space before it, the rest of the line is read as the
                // value, so no pairs are parsed. For "key:a=b", "a=b" is the whole value; for
                // "fmtp:96 a=b" the value is "96" and "a=b" is a pair.
                if (text.Contains("=") && text.IndexOf('=') == text.LastIndexOf('=') && text.LastIndexOf(' ', text.IndexOf('=')) < num)
                {
                    endToken = ParserHelper.CarriageReturn;
                }
                KeyValue.Value = ParserHelper.NextStringByToken(text, ref num, endToken);
            }
            else
            {
                // A ':' with nothing after it, as in "key:", turns the attribute back into a flag.
                IsProperty = true;
                return true;
            }
            // The remaining text is split into pairs, with the name read up to '=' and the value
            // up to ';'; names are trimmed but values are kept as read.
            while (num < text.Length)
            {
                var attributeKeyValue = new AttributeKeyValue();
                string key = ParserHelper.NextStringByToken(text, ref num, "=");
                string value = ParserHelper.NextStringByToken(text, ref num, ";");
                attributeKeyValue.Key = key.Trim();
                attributeKeyValue.Value = value;
                KeyValueList.Add(attributeKeyValue);
            }
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            // Flags are written as "a=key" only, so any Value or pairs they hold are not written.
            if (IsProperty)
            {
                stringBuilder.AppendFormat("a={0}{1}", KeyValue.Key, ParserHelper.CarriageReturnLineFeed);
                return stringBuilder.ToString();
            }
            stringBuilder.AppendFormat("a={0}:{1}", KeyValue.Key, KeyValue.Value);
            if (KeyValueList.Count != 0)
            {
                stringBuilder.Append(" ");
            }
            // num counts the pairs written so that ';' goes between pairs but not after the last;
            // a pair with an empty value is written as its key alone, so key fmtp, value 96 and
            // pairs (a,b),(c,"") give "a=fmtp:96 a=b;c".
            int num = 0;
            foreach (var attributeKeyValue in KeyValueList)
            {
                num++;
                stringBuilder.AppendFormat("{0}", attributeKeyValue.Key);
                if (!string.IsNullOrEmpty(attributeKeyValue.Value))
                {
                    stringBuilder.AppendFormat("={0}", attributeKeyValue.Value);
                }
                if (num < KeyValueList.Count)
                {
                    stringBuilder.Append(";");
                }
            }
            stringBuilder.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the first pair whose key equals key ordinally, or null; parsed keys are trimmed,
        /// so pass a trimmed name.
        /// </summary>
        public AttributeKeyValue FindKeyValue(string key)
        {
            if (KeyValueList.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < KeyValueList.Count; i++)
            {
                var attributeKeyValue = KeyValueList[i];
                if (attributeKeyValue.Key == key)
                {
                    return attributeKeyValue;
                }
            }
            return null;
        }

        public static SdpAttribute CreateKeyValue(string key, string value)
        {
            return new SdpAttribute { IsProperty = false, KeyValue = { Key = key, Value = value } };
        }
    }
}
