/*
 * Builds, parses and queries SDP session descriptions held as an ordered list of typed field
 * objects. Parse reads text line by line, maps each line's leading letter to a field class through
 * GetTypeByFieldName, and puts lines after an 'm' line into that media field's SubFields rather
 * than the top-level list. The two Create overloads assemble a fixed header sequence followed by
 * media descriptions. The Find and Delete helpers search only the top-level Fields list, so
 * attributes nested under a media field are never returned by them.
 */
using System;
using System.Collections.Generic;
using GarriTor.Rtsp.FieldValues;
using Support;

namespace GarriTor.Sdp
{
    public class SDPMessage : IMessageAppendix
    {
        public SDPMessage()
        {
            Fields = new List<BaseField>();
        }

        /// <summary>
        /// Top-level fields in message order; the setter lets callers swap the whole list, and
        /// Parse appends to whatever list is current without clearing it.
        /// </summary>
        public List<BaseField> Fields
        {
            get;
            set;
        }

        /// <summary>
        /// Appends fields to the current lists and returns true on every path shown, including when
        /// lines are skipped.
        /// </summary>
        public bool Parse(string stringToParse)
        {
            var key = 0;
            // Holds the most recent 'm' field, so following lines become its sub-fields until
            // another 'm' line starts a new media section.
            SDPMedia processingMediaDescription = null;
            bool isInMediaSection = false;

            while (key < stringToParse.Length)
            {
                string line = TextParser.ReadToken(stringToParse, ref key, TextParser.ValueSeparator) as string;

                if (line == null)
                {
                    // A null token ends parsing; any text not yet read is left unprocessed.
                    return true;
                }

                line = line.Trim();

                if (line.Length == 0)
                {
                    continue;
                }

                var fieldType = GetTypeByFieldName(line[0]);

                if (fieldType == null)
                {
                    // Lines whose letter GetTypeByFieldName does not map are dropped silently.
                    continue;
                }

                // Each mapped type must have a public parameterless constructor for this call to
                // succeed.
                BaseField field = (BaseField)Activator.CreateInstance(fieldType);
                // Skips the type letter and the character after it, so "v=0" passes "0" to the
                // field's own parser.
                field.Parse(line.Substring(2));

                // A new media line closes the previous section first, so it is stored at top level
                // instead of inside the earlier media field's sub-fields.
                if (isInMediaSection && field.FieldType == FieldTypes.Media)
                {
                    isInMediaSection = false;
                }

                if (isInMediaSection)
                {
                    processingMediaDescription.SubFields.Add(field);
                }
                else
                {
                    Fields.Add(field);
                }

                // For input v, o, m, a, m, a the result is Fields = v, o, m1, m2, with one 'a' in
                // each media field's SubFields.
                if (field.FieldType == FieldTypes.Media)
                {
                    isInMediaSection = true;
                    processingMediaDescription = (SDPMedia)field;
                }
            }

            return true;
        }

        /// <summary>
        /// Joins each top-level field's own text, each followed by CRLF; an empty Fields list
        /// yields an empty string.
        /// </summary>
        public override string ToString()
        {
            string messageRepresentation = "";
            
            foreach (var field in Fields)
            {
                messageRepresentation +=
                    ((field as BaseField).ToString() + "\r\n");

            }

            return messageRepresentation;
        }

        /// <summary>
        /// Adds version, origin, connection, time and two attributes in that order, then a video
        /// media line using format 96 and an audio media line using format 97, each only when its
        /// flag is set.
        /// </summary>
        public static SDPMessage Create(bool hasVideo, bool hasAudio)
        {
            Random random = new Random();
            SDPMessage message = new SDPMessage();
            SDPVersion version = new SDPVersion();
            version.Version = "0";
            message.Fields.Add(version);

            SDPOrigin origin = new SDPOrigin();
            origin.Address = "127.0.0.1";
            origin.AddressType = "IN";
            origin.NetworkType = "IP4";
            // Random.Next gives a non-negative int, so the session id never has a minus sign.
            origin.SessionID = random.Next().ToString();
            // Current local time ticks serve as the origin version, so each message built later
            // gets a larger value.
            origin.Version = DateTime.Now.Ticks.ToString();
            origin.Username = GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071356, 8, 4, null);
            message.Fields.Add(origin);

            SDPConnection connection = new SDPConnection();
            connection.Address = "0.0.0.0";
            connection.AddressType = "IN";
            connection.NetworkType = "IP4";
            message.Fields.Add(connection);

            SDPTime time = new SDPTime();
            time.StartTime = "0";
            time.StopTime = "0";
            message.Fields.Add(time);

            message.Fields.Add(SDPAttribute.CreateKeyValue("type", "broadcast"));
            message.Fields.Add(SDPAttribute.CreateKeyValue(GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071306, 5, 5, null), "1"));

            if (hasVideo)
            {
                SDPMedia mediaVideo = new SDPMedia();
                mediaVideo.Transport = "RTP/AVP";
                mediaVideo.Media = "video";
                // Port "0" is written as given, with no real port assigned here.
                mediaVideo.Port = "0";
                mediaVideo.MediaFormats.Add("96");
                message.Fields.Add(mediaVideo);
            }

            if (hasAudio)
            {
                SDPMedia mediaAudio = new SDPMedia();
                mediaAudio.Transport = "RTP/AVP";
                mediaAudio.Media = "audio";
                mediaAudio.Port = "0";
                mediaAudio.MediaFormats.Add("97");
                message.Fields.Add(mediaAudio);
            }

            return message;
        }

        /// <summary>
        /// Builds the same header sequence as the other overload, but with the given address in
        /// both origin and connection, then appends the supplied media objects by reference in
        /// enumeration order.
        /// </summary>
        public static SDPMessage Create(IEnumerable<SDPMedia> mediaDescriptions, string originIP = "127.0.0.1", double duration = 0.0)
        {
            Random random = new Random();
            SDPMessage message = new SDPMessage();

            SDPVersion version = new SDPVersion();
            version.Version = "0";
            message.Fields.Add(version);

            SDPOrigin origin = new SDPOrigin();
            origin.Address = originIP;
            origin.AddressType = "IN";
            origin.NetworkType = "IP4";
            origin.SessionID = random.Next().ToString();
            origin.Version = DateTime.Now.Ticks.ToString();
            origin.Username = GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071344, 9, 8, null);
            message.Fields.Add(origin);

            SDPConnection connection = new SDPConnection();
            connection.Address = originIP;
            connection.AddressType = "IN";
            connection.NetworkType = "IP4";
            message.Fields.Add(connection);

            SDPTime time = new SDPTime();
            time.StartTime = "0";
            time.StopTime = "0";
            message.Fields.Add(time);

            message.Fields.Add(SDPAttribute.CreateKeyValue("type", "broadcast"));
            // When duration is 0.0 only the decoded prefix is used as the value; otherwise, for
            // example, 12.5 is appended as its ToString text.
            message.Fields.Add(SDPAttribute.CreateKeyValue(GarriTor.MP4Toolkit.SampleEntry.DecodeString(1077071305, 11, 6, null), GarriTor.Dash.DashReader.DecodeString(1192958956, 8, 29) + (duration == 0.0 ? "" : duration.ToString())));

            foreach (var mediaDescription in mediaDescriptions)
            {
                message.Fields.Add(mediaDescription as SDPMedia);
            }

            return message;
        }

        /// <summary>
        /// Returns the first top-level media field whose Media matches without regard to case, or
        /// null when none matches.
        /// </summary>
        public SDPMedia FindMedia(string mediaType)
        {
            BaseField currentField;

            foreach (var field in Fields)
            {
                if (field.FieldType != FieldTypes.Media)
                {
                    continue;
                }

                currentField = (SDPMedia)field;

                if (String.Equals(((SDPMedia)currentField).Media, mediaType, StringComparison.OrdinalIgnoreCase))
                {
                    return (SDPMedia)currentField;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes only the first matching media field and reports whether one was found.
        /// </summary>
        public bool DeleteMedia(string mediaType)
        {
            BaseField currentField;

            foreach (var field in Fields)
            {
                if (field.FieldType != FieldTypes.Media)
                {
                    continue;
                }

                currentField = (SDPMedia)field;

                if (String.Equals(((SDPMedia)currentField).Media, mediaType, StringComparison.OrdinalIgnoreCase))
                {
                    Fields.Remove(field);
                    // Returning right after Remove keeps the foreach from continuing over a list
                    // that was changed during enumeration, which would throw.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches attribute keys without regard to case and returns the first match at top level,
        /// or null.
        /// </summary>
        public SDPAttribute FindAttribute(string key)
        {
            BaseField currentField;

            foreach (var field in Fields)
            {
                if (field.FieldType != FieldTypes.Attribute)
                {
                    continue;
                }

                currentField = (SDPAttribute)field;

                if (String.Equals(((SDPAttribute)currentField).KeyValue.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return (SDPAttribute)currentField;
                }
            }

            return null;
        }

        /// <summary>
        /// Always returns a new list, empty when nothing matches, in the order the fields occur.
        /// </summary>
        public List<BaseField> FindField(FieldTypes fieldName)
        {
            var foundFields = new List<BaseField>();

            foreach (var currentField in Fields)
            {
                if (currentField.FieldType == fieldName)
                {
                    foundFields.Add(currentField as BaseField);
                }
            }

            return foundFields;
        }

        /// <summary>
        /// Returns null rather than throwing when no field of that type exists.
        /// </summary>
        public BaseField FindFirstField(FieldTypes fieldName)
        {
            foreach (var currentField in Fields)
            {
                if (currentField.FieldType == fieldName)
                {
                    return currentField as BaseField;
                }
            }

            return null;
        }

        /// <summary>
        /// Case-sensitive letter lookup that subclasses may override to add types; a null return
        /// makes Parse skip the line.
        /// </summary>
        protected virtual Type GetTypeByFieldName(char f)
        {
            switch (f)
            {
                case 'a':
                    return typeof(SDPAttribute);

                case 'b':
                    return typeof(SDPBandwidth);

                case 'c':
                    return typeof(SDPConnection);

                case 'e':
                    return typeof(SDPEmail);

                case 'i':
                    return typeof(SDPInfo);

                case 'm':
                    return typeof(SDPMedia);

                case 'o':
                    return typeof(SDPOrigin);

                case 'p':
                    return typeof(SDPPhone);

                case 's':
                    return typeof(SDPSession);

                case 't':
                    return typeof(SDPTime);

                case 'u':
                    return typeof(SDPUri);

                case 'v':
                    return typeof(SDPVersion);

                default:
                    return null;
            }
        }
    }
}
