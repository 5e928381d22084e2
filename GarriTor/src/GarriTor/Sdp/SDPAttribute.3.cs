/*
 * Models one SDP attribute line as a main key/value pair plus an optional list of further pairs,
 * and converts between that model and text. Parse fills KeyValue, decides IsProperty from where
 * the key token ended, then reads the rest of the line pair by pair into KeyValueList. ToString
 * writes the same parts back, FindKeyValue searches the parsed list, and CreateKeyValue builds a
 * non-property instance with an empty list.
 */
using System.Collections.Generic;
using System.Text;
using GarriTor.MP4Toolkit;
using GarriTor.Network;
using GarriTor.Rtsp;
using GarriTor.Timing;
using Support;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Media attribute (a=...)
    /// </summary>
    public class SDPAttribute : BaseField
    {
        /// <summary>
        /// IsProperty starts true, and Parse leaves it that way when it returns early.
        /// </summary>
        public SDPAttribute()
        {
            _keyValueList = new List<AttributeKeyValue>();
            FieldType = FieldTypes.Attribute;
            IsProperty = true;
            KeyValue = new AttributeKeyValue();
        }

        /// <summary>
        /// Key/Value
        /// </summary>
        public AttributeKeyValue KeyValue { get; set; }

        /// <summary>
        /// Only Parse adds to this list, in line order. The getter exposes the same list, so
        /// callers can change it too.
        /// </summary>
        private readonly List<AttributeKeyValue> _keyValueList;
        public List<AttributeKeyValue> KeyValueList
        {
            get { return _keyValueList; }
        }

        /// <summary>
        /// Attribute type
        /// </summary>
        public bool IsProperty { get; set; }

        public override bool Parse(string stringToParse)
        {
            var line = TextParser.StripTrailing(stringToParse);
            var i = 0;

            // The check below treats the line as a key/value form only if reading the key left i
            // exactly one past equalCharIndex, the first occurrence of that character.
            KeyValue.Key = TextParser.ReadToken(line, ref i, SessionInformation.DecodeString(763940454, 1, 20, 't'));
            var equalCharIndex = line.IndexOf(SessionInformation.DecodeString(763940455, 0, 0, 'ó'));
            // If not, the attribute keeps just its key, and IsProperty keeps its earlier value.
            if (equalCharIndex + 1 != i)
                return true;

            IsProperty = false;

            // A key with nothing after it is also a property.
            if (i >= line.Length)
            {
                IsProperty = true;
                return true;
            }

            var fieldFormat = SessionInformation.DecodeString(763940383, 6, 17, 'Ó');
            // For keys starting with 'x', the value is read up to TextParser.LineBreak instead of
            // the usual delimiter.
            if (KeyValue.Key[0] == 'x')
                fieldFormat = TextParser.LineBreak;

            KeyValue.Value = TextParser.ReadToken(line, ref i, fieldFormat);

            // Each remaining segment becomes one pair with a trimmed key. The list is not cleared,
            // so a second Parse adds to the pairs already there.
            while (i < line.Length)
            {
                var connectionKeyValue = new AttributeKeyValue();
                var key = TextParser.ReadToken(line, ref i, ObjectFactory.DecodeString(8, null, 523396857, null));
                var value = TextParser.ReadToken(line, ref i, SampleEntry.DecodeString(1077071315, 10, 4, null));
                connectionKeyValue.Key = key.Trim();
                connectionKeyValue.Value = value;
                KeyValueList.Add(connectionKeyValue);
            }

            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder(DashUriSource.DecodeValue(null, 9, 1624528085, 7));

            // The property form writes one value plus the separator and skips the pair list.
            if (IsProperty)
            {
                stringBuilder.AppendFormat(DecodeContext.DecodeString(null, 1018957808, null, 2), KeyValue.Value, TextParser.HeaderSeparator);
                return stringBuilder.ToString();
            }

            stringBuilder.AppendFormat(ThisThread.DecodeString(1747624677, null, 7), KeyValue.Key, KeyValue.Value);

            if (KeyValueList.Count == 0)
                return stringBuilder.ToString();

            stringBuilder.Append(SessionInformation.DecodeString(763940379, 2, 18, '¡'));

            var i = 0;
            // An empty value writes only its key. The counter puts a separator between pairs but
            // not after the last: three pairs get two.
            foreach (var connectionKeyValue in KeyValueList)
            {
                i++;
                stringBuilder.AppendFormat(SessionInformation.DecodeString(763939936, 7, 19, 'Ì'), connectionKeyValue.Key);
                if (connectionKeyValue.Value != null && connectionKeyValue.Value.Length > 0)
                    stringBuilder.AppendFormat(UPnpMappingOperation.DecodeString(2, 363467564, 0), connectionKeyValue.Value);
                if (i < KeyValueList.Count)
                    stringBuilder.Append(SampleEntry.DecodeString(1077071314, 6, 5, null));
            }
            stringBuilder.AppendFormat(SessionInformation.DecodeString(763939936, 7, 23, '\u000E'), TextParser.HeaderSeparator);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Find the value of specific key
        /// </summary>
        public AttributeKeyValue FindKeyValue(string key)
        {
            if (KeyValueList.Count == 0)
                return null;

            // This is a linear, case-sensitive ordinal match. With duplicate keys the first wins,
            // and it returns null when the list is empty or nothing matches.
            for (var i=0; i < KeyValueList.Count; i++)
            {
                var connectionKeyValue = KeyValueList[i];
                if (connectionKeyValue.Key != key)
                    continue;
                return connectionKeyValue;
            }
            return null;
        }

        /// <summary>
        /// Sets IsProperty to false so ToString writes the key and value.
        /// </summary>
        public static SDPAttribute CreateKeyValue(string key, string value)
        {
            var sdpAttributeMtpmap = new SDPAttribute();
            sdpAttributeMtpmap.IsProperty = false;
            sdpAttributeMtpmap.KeyValue.Key = key;
            sdpAttributeMtpmap.KeyValue.Value = value;
            return sdpAttributeMtpmap;
        }
    }
}
