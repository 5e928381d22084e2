using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;

namespace GarriTor.Sdp
{
    /// <summary>
    /// Class to manage SDP messages (like offer and answer).
    /// </summary>
    public class SdpMessage : IMessageAppendix
    {
        /// <summary>
        /// All fields in SDP message.
        /// </summary>
        private List<SdpBaseField> _fields;

        /// <summary>
        /// Initializes a new instance of the SdpMessage class.
        /// </summary>
        public SdpMessage()
        {
            // The list starts empty rather than null, so Parse and the Create overloads can add to
            // it at once; assigning null through the property later makes every search method
            // throw.
            Fields = new List<SdpBaseField>();
        }

        #region Property

        /// <summary>
        /// Gets or sets all fields.
        /// </summary>
        public List<SdpBaseField> Fields { get => _fields; set => _fields = value; }

        #endregion

        #region Methods

        /// <summary>
        /// Create a new SdpMessage from an existing message.
        /// </summary>
        /// <param name="sdpMessage">Existing SDP message to be parsed.</param>
        /// <returns>SdpMessage class instance.</returns>
        public static SdpMessage Create(string sdpMessage)
        {
            SdpMessage message = new SdpMessage();
            // Parse as written never returns false, so this null branch is reached only if an
            // overriding or future Parse reports failure; a null input throws inside Parse
            // instead.
            if (!message.Parse(sdpMessage))
            {
                return null;
            }

            return message;
        }

        /// <summary>
        /// Create new instance of an SdpMessage for a call offer.
        /// </summary>
        /// <returns>SdpMessage type instance.</returns>
        public static SdpMessage Create(bool hasVideo, bool hasAudio)
        {
            // Seeding from the tick count means two offers built within the same tick get the same
            // session id.
            var r = new Random(Environment.TickCount);

            SdpMessage message = new SdpMessage();

            SdpVersion v = new SdpVersion()
            {
                Version = "0"
            };

            message.Fields.Add(v);

            SdpOrigin o = new SdpOrigin()
            {
                Address = "127.0.0.1",
                AddressType = AddressFamily.InterNetwork,
                NetworkType = "IN",
                SessionID = r.Next().ToString(),
                Version = DateTime.UtcNow.Ticks.ToString(),
                Username = "-"
            };

            message.Fields.Add(o);

            SdpConnection c = new SdpConnection()
            {
                Address = "0.0.0.0",
                AddressType = "IP4",
                NetworkType = "IN"
            };

            message.Fields.Add(c);

            SdpTime t = new SdpTime()
            {
                StartTime = "0",
                StopTime = "0"
            };

            message.Fields.Add(t);

            // Both attributes are written with a colon even though only a key is meaningful,
            // producing "a=group:BUNDLE" and "a=msid-semantic:WMS".
            message.Fields.Add(SdpAttribute.CreateKeyValue("group", "BUNDLE"));
            message.Fields.Add(SdpAttribute.CreateKeyValue("msid-semantic", "WMS"));

            if (hasVideo)
            {
                SdpMedia m = new SdpMedia()
                {
                    Transport = "RTP/SAVPF",
                    Media = "video",
                    Port = 0
                };

                // Video takes payload type 96 and audio 97, so the two entries never share a
                // number when both are present.
                m.MediaFormats.Add(96);

                message.Fields.Add(m);
            }

            if (hasAudio)
            {
                SdpMedia m = new SdpMedia()
                {
                    Transport = "RTP/SAVPF",
                    Media = "audio",
                    Port = 0
                };

                m.MediaFormats.Add(97);

                message.Fields.Add(m);
            }

            return message;
        }

        /// <summary>
        /// Create new instance of an SdpMessage for a call offer.
        /// </summary>
        /// <returns>SdpMessage type instance.</returns>
        public static SdpMessage Create(IEnumerable<SdpMedia> mediaDescriptions, string originIP = "127.0.0.1", double duration = 0)
        {
            var r = new Random(Environment.TickCount);

            SdpMessage message = new SdpMessage();

            SdpVersion v = new SdpVersion()
            {
                Version = "0"
            };

            message.Fields.Add(v);

            SdpOrigin o = new SdpOrigin()
            {
                Address = originIP,
                AddressType = AddressFamily.InterNetwork,
                NetworkType = "IN",
                SessionID = r.Next().ToString(),
                Version = DateTime.UtcNow.Ticks.ToString(),
                Username = "-"
            };

            message.Fields.Add(o);

            SdpConnection c = new SdpConnection()
            {
                Address = "0.0.0.0",
                AddressType = "IP4",
                NetworkType = "IN"
            };

            message.Fields.Add(c);

            SdpTime t = new SdpTime()
            {
                StartTime = "0",
                StopTime = "0"
            };

            message.Fields.Add(t);

            message.Fields.Add(SdpAttribute.CreateKeyValue("group", "BUNDLE"));
            message.Fields.Add(SdpAttribute.CreateKeyValue("msid-semantic",
                "WMS" + (duration == 0 ? "" : duration.ToString(CultureInfo.InvariantCulture))));

            // Media entries are added by reference in the caller's order, so later changes to them
            // show up in this message.
            foreach (SdpMedia m in mediaDescriptions)
            {
                message.Fields.Add(m);
            }

            return message;
        }

        /// <summary>
        /// Find media field by type.
        /// </summary>
        /// <param name="mediaType">Media type.</param>
        /// <returns>SdpMedia if found, null if the media field is not found.</returns>
        public SdpMedia FindMedia(string mediaType)
        {
            // Only top-level fields are searched; media sections sit at the top level, so this
            // finds the first one of the given type.
            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == SdpFieldType.Media)
                {
                    // Relies on every field tagged Media being an SdpMedia; otherwise the cast
                    // yields null and the comparison throws.
                    SdpMedia med = field as SdpMedia;

                    if (med.Media == mediaType)
                    {
                        return med;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns all media fields.
        /// </summary>
        /// <returns>List of all media fields.</returns>
        public List<SdpMedia> GetAllMedia()
        {
            List<SdpMedia> medias = new List<SdpMedia>();

            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == SdpFieldType.Media)
                {
                    medias.Add(field as SdpMedia);
                }
            }

            return medias;
        }

        /// <summary>
        /// Returns a list of media description for the specified type.
        /// </summary>
        /// <param name="mediaType">Media type.</param>
        /// <returns>List of media descriptions for the specified type.</returns>
        public List<SdpMedia> GetAllMedia(string mediaType)
        {
            List<SdpMedia> medias = new List<SdpMedia>();

            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == SdpFieldType.Media)
                {
                    var media = field as SdpMedia;
                    if (media.Media == mediaType)
                    {
                        medias.Add(media);
                    }
                }
            }

            return medias;
        }

        /// <summary>
        /// Delete media from the SDP message by type.
        /// </summary>
        /// <param name="mediaType">Media type.</param>
        /// <returns>True if the media is successfully deleted, false otherwise.</returns>
        public bool DeleteMedia(string mediaType)
        {
            // Only the first matching media entry is removed, and returning straight after Remove
            // keeps the foreach from failing on the changed list.
            foreach (SdpBaseField item in Fields)
            {
                if (item.FieldType == SdpFieldType.Media)
                {
                    if ((item as SdpMedia).Media == mediaType)
                    {
                        Fields.Remove(item);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Find attribute by key.
        /// </summary>
        /// <param name="key">Attribute key.</param>
        /// <returns>SdpAttribute if the attribute with the specified key is found within the SDP message, null otherwise.</returns>
        public SdpAttribute FindAttribute(string key)
        {
            // Attributes parsed after an m= line live in that media's sub-fields and are not found
            // here, only session-level ones.
            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == SdpFieldType.Attribute)
                {
                    SdpAttribute att = field as SdpAttribute;

                    if (att.KeyValue.Key == key)
                    {
                        return att;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds all fields of the specified type.
        /// </summary>
        /// <param name="fieldName">Field type.</param>
        /// <returns>List of field of the specified type found within the SDP message.</returns>
        public List<SdpBaseField> FindField(SdpFieldType fieldName)
        {
            List<SdpBaseField> returnFields = new List<SdpBaseField>();
            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == fieldName)
                {
                    returnFields.Add(field);
                }
            }

            return returnFields;
        }

        /// <summary>
        /// Finds first field of the specified type.
        /// </summary>
        /// <param name="fieldName">Field type.</param>
        /// <returns>First field of the specified type found within the SDP message if any, null otherwise.</returns>
        public SdpBaseField FindFirstField(SdpFieldType fieldName)
        {
            foreach (SdpBaseField field in Fields)
            {
                if (field.FieldType == fieldName)
                {
                    return field;
                }
            }

            return null;
        }


        /// <summary>
        /// Obtain the appropriate type corresponding to the first character of a string.
        /// </summary>
        /// <param name="f">first caracter of a string.</param>
        /// <returns>Type corresponding to the string.</returns>
        protected virtual Type GetTypeByFieldName(char f)
        {
            // Lines whose first letter is not listed here, such as k, r or z, map to null and are
            // silently dropped by Parse.
            switch (f)
            {
                case 'a':
                    return typeof(SdpAttribute);

                case 'b':
                    return typeof(SdpBandwidth);

                case 'c':
                    return typeof(SdpConnection);

                case 'i':
                    return typeof(SdpInfo);

                case 'u':
                    return typeof(SdpUri);

                case 'm':
                    return typeof(SdpMedia);

                case 's':
                    return typeof(SdpSession);

                case 'p':
                    return typeof(SdpPhone);

                case 'e':
                    return typeof(SdpEmail);

                case 'o':
                    return typeof(SdpOrigin);

                case 'v':
                    return typeof(SdpVersion);

                case 't':
                    return typeof(SdpTime);
            }

            return null;
        }

        /// <summary>
        /// Parse a string in SDP format.
        /// </summary>
        /// <param name="stringToParse">String to be parsed.</param>
        /// <returns>True if the string was successfully parsed, false otherwise.</returns>
        public bool Parse(string stringToParse)
        {
            int index = 0;

            SdpMedia _currentMedia = null;
            bool _mediaFieldStarted = false;

            // Each line becomes either a top-level field or, after the first m= line, a sub-field
            // of the latest media entry, so the order of input lines decides ownership.
            while (index < stringToParse.Length)
            {
                string s = ParserHelper.NextStringByToken(stringToParse, ref index, ParserHelper.LineFeed);

                if (s == null)
                {
                    break;
                }

                s = s.Trim();

                if (s.Length == 0)
                {
                    // An empty or whitespace-only line stops the whole parse, so any lines after a
                    // blank one are ignored.
                    break;
                }

                Type type = GetTypeByFieldName(s[0]);

                if (type != null)
                {
                    SdpBaseField f = (SdpBaseField)Activator.CreateInstance(type);

                    // Skips the letter and the '=' sign; a one-character line such as "v" makes
                    // Substring throw.
                    f.Parse(s.Substring(2));

                    // A new m= line closes the previous media section so it becomes a top-level
                    // field rather than a sub-field.
                    if (_mediaFieldStarted &&
                        f.FieldType == SdpFieldType.Media)
                    {
                        _mediaFieldStarted = false;
                    }

                    if (!_mediaFieldStarted)
                    {
                        Fields.Add(f);
                    }
                    else
                    {
                        _currentMedia.SubFields.Add(f);
                    }

                    // This check runs after the field is stored, so the m= line itself goes to the
                    // top level and only the lines after it nest under it.
                    if (f.FieldType == SdpFieldType.Media)
                    {
                        _mediaFieldStarted = true;
                        _currentMedia = f as SdpMedia;
                    }
                }
            }

            // Always reports success, even when individual field parsers return false.
            return true;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides ToString.
        /// </summary>
        /// <returns>String parseable by the SDP protocol.</returns>
        public override string ToString()
        {
            string str = "";
            foreach (SdpBaseField field in Fields)
            {
                // Only top-level fields are written; sub-fields appear only if the media field's
                // own ToString emits them.
                str += field;
            }

            return str;
        }

        #endregion
    }
}
