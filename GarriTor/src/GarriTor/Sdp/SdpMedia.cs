/*
 * Holds an SDP media description: the media type, port, transport and format numbers of the "m="
 * line, plus the lines that belong under it in SubFields. Parse fills only the m-line parts and
 * leaves SubFields for callers to fill. ToString writes the m-line and then each sub-field's text
 * in list order. The two lookups search SubFields for attribute lines.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GarriTor.Sdp
{
    public class SdpMedia : SdpBaseField
    {
        private string media;

        private int port;

        private string transport;

        private readonly List<int> mediaFormats;

        private readonly List<SdpBaseField> subFields;

        public SdpMedia()
        {
            mediaFormats = new List<int>();
            subFields = new List<SdpBaseField>();
            FieldType = SdpFieldType.Media;
        }

        public string Media
        {
            get
            {
                return media;
            }
            set
            {
                media = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string Transport
        {
            get
            {
                return transport;
            }
            set
            {
                transport = value;
            }
        }

        public List<int> MediaFormats
        {
            get
            {
                return mediaFormats;
            }
        }

        public List<SdpBaseField> SubFields
        {
            get
            {
                return subFields;
            }
        }

        public override bool Parse(string stringToParse)
        {
            string text = ParserHelper.StripStringFromTerminationCharacters(stringToParse);
            int num = 0;
            Media = ParserHelper.NextStringByToken(text, ref num, " ");
            // ParserHelper converts Port and each format to int; for "audio 49170 RTP/AVP 0 8"
            // this gives Media "audio", Port 49170, Transport "RTP/AVP" and formats 0 and 8.
            Port = ParserHelper.NextStringByTokenToInt(text, ref num, " ");
            Transport = ParserHelper.NextStringByToken(text, ref num, " ");
            while (num < text.Length)
            {
                MediaFormats.Add(ParserHelper.NextStringByTokenToInt(text, ref num, " "));
            }
            return true;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder("");
            stringBuilder.AppendFormat("m={0} {1} {2}", Media, Port, Transport);
            // i holds the count, taken once before the loop; formats are written space-separated
            // after the transport.
            for (int i = MediaFormats.Count, j = 0; j < i; j++)
            {
                stringBuilder.AppendFormat(" {0}", MediaFormats[j]);
            }
            stringBuilder.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
            foreach (var sdpBaseField in SubFields)
            {
                // Sub-field text is appended as is, so each sub-field must end its own line.
                stringBuilder.Append(sdpBaseField);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Matches valued attributes keyed "rtpmap" whose Value is the format number as text.
        /// SdpAttribute.Parse stops the value at a space, so "rtpmap:0 PCMU/8000" has Value "0" and
        /// is found for format 0.
        /// </summary>
        public SdpAttribute FindRtpMap(int mediaFormat)
        {
            foreach (SdpBaseField sdpBaseField in SubFields)
            {
                if (sdpBaseField.FieldType == SdpFieldType.Attribute)
                {
                    var sdpAttribute = (SdpAttribute) sdpBaseField;
                    if (!sdpAttribute.IsProperty && sdpAttribute.KeyValue.Key == "rtpmap" && sdpAttribute.KeyValue.Value == mediaFormat.ToString())
                    {
                        return sdpAttribute;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first attribute with this key, whether flag or valued, or null; unlike
        /// FindRtpMap, it does not check IsProperty.
        /// </summary>
        public SdpAttribute FindAttribute(string key)
        {
            foreach (var sdpBaseField in SubFields)
            {
                if (sdpBaseField.FieldType == SdpFieldType.Attribute)
                {
                    var sdpAttribute = (SdpAttribute) sdpBaseField;
                    if (sdpAttribute.KeyValue.Key == key)
                    {
                        return sdpAttribute;
                    }
                }
            }
            return null;
        }
    }
}
