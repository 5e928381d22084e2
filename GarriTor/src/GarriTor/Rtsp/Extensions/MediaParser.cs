/*
 * Turns SDP media descriptions into track records. For each audio or video media entry, every
 * payload type is matched against the static RTP types or against the codec name in its rtpmap
 * line. The match fills in the codec, the clock rate, the channel count or picture size, and
 * decoder setup data taken from the rtpmap, fmtp, cliprect and imageattr attributes. The generic
 * overloads chain downward: the message overload builds one track per media entry, the
 * single-media overload creates the instance, and the instance overload does the matching and
 * fills that object in place. The RtspTrackInfo overload repeats the same matching on the track's
 * own MediaAttribute and also records which RTP payload type was chosen. Malformed numeric fields
 * are not skipped; int.Parse and double.Parse throw out of the whole call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using GarriTor.Decoder;
using GarriTor.Sdp;

namespace GarriTor.Rtsp.Extensions
{
    // ReSharper disable InconsistentNaming
    public static class MediaParser
    {
        /// <summary>
        /// Method used to parse SDP Medias from a SDP message to the TrackInfo list
        /// </summary>
        /// <param name="sdpMessage">SDP message</param>
        /// <typeparam name="T"><see cref="TrackInfo"/>, or a new class inherint from <see cref="TrackInfo"/></typeparam>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> ParseMedia<T>(SdpMessage sdpMessage) where T : TrackInfo, new()
        {
            // The list starts empty and only grows inside the loop, so a message with no media
            // entries gives an empty list rather than null.
            List<T> trackInfos = new List<T>();
            // Tracks are appended in the order GetAllMedia yields the entries, so the i-th track
            // describes the i-th media entry. Each entry gets its own new T from the single-media
            // overload, so nothing carries over from one track to the next.
            foreach (var item in sdpMessage.GetAllMedia())
            {
                // The per-media overload creates and fills the T; this loop only collects the
                // results, so any exception from one entry aborts the whole list.
                trackInfos.Add(ParseMedia<T>(item));
            }

            // The returned list holds exactly one element per media entry, including entries whose
            // media type is neither audio nor video; those come back with constructor defaults
            // only.
            return trackInfos;
        }

        /// <summary>
        /// Method used to parse SDP Medias from a SDP message to the TrackInfo list
        /// </summary>
        /// <param name="media"><see cref="SdpMedia"/></param>
        /// <typeparam name="T"><see cref="TrackInfo"/>, or a new class inherint from <see cref="TrackInfo"/></typeparam>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ParseMedia<T>(SdpMedia media) where T : TrackInfo, new()
        {
            // A fresh T from the parameterless constructor is handed to the filling overload. Any
            // property the matching does not touch keeps that constructor's default, so an entry
            // that is neither audio nor video returns an object that is entirely default.
            return ParseMedia(new T(), media);
        }

        /// <summary>
        /// Method used to parse RTP SDP Medias from a SDP message to the TrackInfo list.
        /// </summary>
        /// <param name="instance">class inherint from <see cref="TrackInfo"/></param>
        /// <param name="media"><see cref="SdpMedia"/></param>
        /// <typeparam name="T"><see cref="TrackInfo"/>, or a new class inherint from <see cref="TrackInfo"/></typeparam>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ParseMedia<T>(T instance, SdpMedia media) where T : TrackInfo, new()
        {
            // The instance passed in is filled in place and returned, so the caller's object and
            // the return value are the same record; the new() constraint is only needed by the
            // overloads that create one.
            T trackInfo = instance;

            var rtp = media.FindAttribute("rtpmap");
            // The test is an exact, case-sensitive string comparison, so only the lowercase token
            // "audio" enters this branch. A media type written as "Audio" skips both branches and
            // the instance is returned untouched.
            if (media.Media == "audio")
            {
                // The content type is set before any format is examined, so an audio entry whose
                // formats all fail to match is still reported as audio, with Codec and Media
                // keeping their earlier values.
                trackInfo.MediaContentType = MediaContentType.Audio;
                // Every payload type listed on the media line is visited in turn and each match
                // overwrites Codec and Media, so when several formats are offered the last
                // recognised one wins, not the first.
                foreach (var rtpPayloadType in media.MediaFormats)
                {
                    // Declared outside the switch so the default branch can assign it; the fixed
                    // static cases never read it.
                    SdpAttribute sdpAttribute;
                    // Static payload numbers are decided by these cases without reading any rtpmap
                    // line, so a static number is classified by its case even if the SDP also
                    // gives it an rtpmap with another name.
                    switch (rtpPayloadType)
                    {
                        //G.711 uLaw, G.711a Law
                        case (int)RtpPayloadType.G711U:
                            // The uLaw and aLaw cases both build a fixed 8000 Hz mono descriptor;
                            // nothing from the SDP changes these values.
                            trackInfo.Codec = Codec.G711U;
                            // Each case builds its own descriptor object, so tracks never share a
                            // descriptor instance between formats or calls.
                            AudioTrackDescriptor audioTrackDescriptorU = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1
                            };
                            // This assignment replaces any descriptor set by an earlier format on
                            // the same media line.
                            trackInfo.Media = audioTrackDescriptorU;
                            break;
                        case (int)RtpPayloadType.G711A:
                            trackInfo.Codec = Codec.G711A;
                            AudioTrackDescriptor audioTrackDescriptorA = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1
                            };
                            // The aLaw case mirrors uLaw exactly, apart from the codec value.
                            trackInfo.Media = audioTrackDescriptorA;
                            break;
                        //L16
                        case (int)RtpPayloadType.L16Stereo:
                        // The stereo label has no body of its own and falls into the mono label.
                        // Both static L16 numbers therefore share one block, which starts at 44100
                        // Hz with two channels.
                        case (int)RtpPayloadType.L16Mono:
                            trackInfo.Codec = Codec.L16;
                            AudioTrackDescriptor audioTrackDescriptorL16 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 44100,
                                Channels = 2,
                            };

                            // Only the mono number lowers the channel count, so the stereo type
                            // keeps 2 and the mono type ends with 1, both at 44100 Hz.
                            if (rtpPayloadType == (int)RtpPayloadType.L16Mono)
                                audioTrackDescriptorL16.Channels = 1;

                            trackInfo.Media = audioTrackDescriptorL16;
                            break;
                        //MP3
                        case (int)RtpPayloadType.Mpeg12Audio:
                            // MPEG audio gets a fixed 90000 clock and Channels 0. Neither value is
                            // read from the SDP, so a consumer sees zero channels for this codec.
                            trackInfo.Codec = Codec.Mp3;
                            AudioTrackDescriptor audioTrackDescriptorMp3 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 90000,
                                Channels = 0,
                            };

                            // No rtpmap or fmtp is consulted for this static type, so no decoder
                            // setup data is ever attached.
                            trackInfo.Media = audioTrackDescriptorMp3;
                            break;

                        //G.728
                        case (int)RtpPayloadType.G728:
                            // The static G.728 number gives 8000 Hz mono. A dynamic payload named
                            // G728 instead reaches the rtpmap tests below and takes its rate from
                            // there.
                            trackInfo.Codec = Codec.G728;
                            AudioTrackDescriptor audioTrackDescriptorG728 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1,
                            };
                            // As with the other static cases, the break that follows moves on to
                            // the next listed format, which may overwrite Codec and Media again.
                            trackInfo.Media = audioTrackDescriptorG728;
                            break;

                        // Dynamic payload types carry no fixed meaning and are identified only
                        // through their rtpmap line; a format with no rtpmap is skipped and leaves
                        // the track unchanged.
                        default:
                            // FindRtpMap looks up the rtpmap for this payload number. When it
                            // returns null, the default branch does nothing and the loop continues
                            // with the next format.
                            sdpAttribute = media.FindRtpMap(rtpPayloadType);
                            if (sdpAttribute != null)
                            {
                                //a=rtpmap:98 mpeg4-generic/16000/1
                                string rtpmap = sdpAttribute.KeyValueList[0].Key.ToUpper();

                                //AAC
                                if (rtpmap.IndexOf("MPEG4-GENERIC", StringComparison.Ordinal) != -1)
                                {
                                    // Upper-casing the rtpmap key makes the name tests
                                    // case-insensitive. "mpeg4-generic/16000/1" becomes
                                    // "MPEG4-GENERIC/16000/1" and ends here as Aac at 16000 Hz
                                    // with one channel.
                                    trackInfo.Codec = Codec.Aac;
                                    // A new descriptor is built for each match and assigned at the
                                    // end of the block. A later matching block for the same format
                                    // therefore replaces it whole, with no merging of fields.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    var rtpAttr = rtpmap.Split('/');
                                    // Split on '/' gives name, clock rate and optional channel
                                    // count; "MPEG4-GENERIC/16000/1" becomes ["MPEG4-GENERIC",
                                    // "16000", "1"]. With no clock rate the sample frequency keeps
                                    // its default and channels stay 1.
                                    if (rtpAttr.Length >= 2)
                                    {
                                        // The clock rate is parsed as a double with the invariant
                                        // culture and truncated, so "44100.0" gives 44100 on any
                                        // machine locale; a non-numeric value throws
                                        // FormatException out of the whole parse.
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        // Channels are taken only when there are exactly three
                                        // parts; any extra slash-separated field leaves the
                                        // default of 1.
                                        if (rtpAttr.Length == 3)
                                        {
                                            // int.Parse accepts only integers, so "2" gives 2
                                            // while "2.0" throws FormatException. The clock rate
                                            // above is parsed more leniently as a double.
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    // The fmtp lookup is not keyed by payload type, so with
                                    // several formats on one media line the first fmtp found
                                    // supplies the config whatever format it belongs to.
                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get aac DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        // FindKeyValue searches the fmtp parameters for the config
                                        // key. When the key is absent, DecoderSpecificData is left
                                        // unassigned and the track is still reported as Aac with
                                        // its rate and channels.
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            // The config value is passed on as the raw fmtp
                                            // string; any decoding of it is left to
                                            // DecoderSpecificData.
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }
                                    // Codec was set at the top of the block and Media is set only
                                    // here. If a parse above throws, the track therefore keeps the
                                    // new codec value with its previous Media.
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                // No decoder setup data is read for AC3; only codec, sample rate
                                // and channels are filled.
                                if (rtpmap.IndexOf("AC3", StringComparison.Ordinal) != -1)
                                {
                                    // AC3 uses the same clock and channel parsing as AAC, so
                                    // "AC3/48000/6" gives 48000 Hz and six channels.
                                    trackInfo.Codec = Codec.Ac3;
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    // The split runs on the upper-cased key, which does not affect
                                    // the digits; rtpAttr[1] and rtpAttr[2] read the same as in
                                    // the original text.
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    // As in the AAC block, the descriptor is attached only after
                                    // all parsing has succeeded.
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                // LATM-wrapped AAC is reported as the same Aac codec as
                                // MPEG4-GENERIC, with its config taken from fmtp the same way.
                                if (rtpmap.IndexOf("X-MP4A-LATM", StringComparison.Ordinal) != -1)
                                {
                                    // The name test needs the X- prefix, so only rtpmap names
                                    // containing "X-MP4A-LATM" reach this block, for example
                                    // "MP4A-LATM/44100/2" with the prefix added.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    trackInfo.Codec = Codec.Aac;
                                    // The rate and channel fields are read exactly as for
                                    // MPEG4-GENERIC; "X-MP4A-LATM/90000/2" would give 90000 Hz and
                                    // two channels.
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    // The config value is stored as an unparsed string, the same
                                    // as in the MPEG4-GENERIC branch, so both AAC forms hand the
                                    // consumer the same kind of setup data.
                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get aac DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }

                                    // Both AAC forms end with the same codec value, so a consumer
                                    // cannot tell from Codec alone which RTP packing was
                                    // announced.
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G.726
                                if (rtpmap.IndexOf("G726", StringComparison.Ordinal) != -1)
                                {
                                    // The G.726 rtpmap name carries the bitrate after a hyphen, so
                                    // besides clock and channels this block also fills Bitrate.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G726;
                                    // For "G726-32/8000/2" the split gives "G726-32", "8000" and
                                    // "2"; only the last two are used for rate and channels.
                                    var rtpAttr = rtpmap.Split('/');

                                    // The bitrate and rate are read only when a clock rate is
                                    // present; a bare "G726-32" without a slash leaves both unset.
                                    if (rtpAttr.Length >= 2)
                                    {
                                        //G726-32 or G726-32/8000/2
                                        if (rtpmap.IndexOf("G726-", StringComparison.Ordinal) != -1)
                                        {
                                            //G726-32
                                            int startIndex = rtpmap.IndexOf("G726-", StringComparison.Ordinal) + 5;
                                            // The length is measured up to the first '/', so
                                            // "G726-32/8000" gives startIndex 5 and length 7 - 5 =
                                            // 2, reading "32".
                                            int length = rtpmap.IndexOf("/", StringComparison.Ordinal) - startIndex;
                                            // The slash guard above ensures IndexOf("/") is not -1
                                            // here. For "G726-40/8000" the substring is "40".
                                            string strBitrate = rtpmap.Substring(startIndex, length);
                                            // A name such as "G726-/8000" gives a zero length and
                                            // an empty string, so Bitrate keeps its default
                                            // instead of reaching int.Parse.
                                            if (!string.IsNullOrEmpty(strBitrate))
                                            {
                                                audioTrackDescriptor.Bitrate = int.Parse(strBitrate);
                                                // Values below 100 are treated as kilobits per
                                                // second and scaled, so "32" becomes 32000 while a
                                                // value already in bits per second such as "32000"
                                                // stays as is.
                                                if (audioTrackDescriptor.Bitrate < 100) //32kbps -> 32000
                                                    audioTrackDescriptor.Bitrate *= 1000;
                                            }
                                        }

                                        // The clock rate is parsed after the bitrate, so
                                        // "G726-32/8000/2" ends with Bitrate 32000,
                                        // SampleFrequency 8000 and Channels 2.
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    // G.726 also takes a config value from fmtp when one is
                                    // present, stored raw as for AAC.
                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }
                                    // Media is replaced only after the bitrate, rate, channels and
                                    // config have all been read.
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //L16
                                if (rtpmap.IndexOf("L16", StringComparison.Ordinal) != -1)
                                {
                                    // Only dynamic L16 payloads reach this point. Their rate and
                                    // channels come from the rtpmap rather than the 44100 Hz
                                    // stereo or mono values fixed for the static numbers.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.L16;
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        // "L16/16000/2" gives 16000 Hz and two channels;
                                        // "L16/8000" gives 8000 Hz and keeps one channel.
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //AMR
                                if (rtpmap.IndexOf("AMR", StringComparison.Ordinal) != -1)
                                {
                                    // Any name containing AMR matches here, including AMR-WB. A
                                    // wideband entry is first set to Amrnb and then overwritten by
                                    // the next block, so "AMR-WB/16000/1" ends as Amrwb at 16000
                                    // Hz.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.Amrnb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        // For narrowband "AMR/8000/1" this gives 8000 Hz and one
                                        // channel, and no later block overwrites it.
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //AMR-WB
                                if (rtpmap.IndexOf("AMR-WB", StringComparison.Ordinal) != -1)
                                {
                                    // This block has to stay after the plain AMR test; with the
                                    // two swapped, Amrnb would overwrite Amrwb for every wideband
                                    // name.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.Amrwb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //EVRC 
                                if (rtpmap.IndexOf("EVRC", StringComparison.Ordinal) != -1)
                                {
                                    // EVRC names are mapped to the EnhancedVoiceServices codec
                                    // value, with rate and channels parsed the same way as the
                                    // other dynamic codecs.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.EnhancedVoiceServices;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G728 
                                if (rtpmap.IndexOf("G728", StringComparison.Ordinal) != -1)
                                {
                                    // Dynamic G728 rtpmaps take their rate from the SDP, whereas
                                    // the static G728 case above fixes 8000 Hz.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G728;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G729 
                                if (rtpmap.IndexOf("G729", StringComparison.Ordinal) != -1)
                                {
                                    // A name containing G7291 also contains G729, so it is first
                                    // set to G729A here and then replaced by the G7291 block
                                    // below. Plain "G729/8000" stays G729A.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G729A;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G7291
                                if (rtpmap.IndexOf("G7291", StringComparison.Ordinal) != -1)
                                {
                                    // Running after the G729 test is what lets a "G7291/16000"
                                    // name end with the G7291 codec at 16000 Hz.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G7291;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G722 
                                if (rtpmap.IndexOf("G722", StringComparison.Ordinal) != -1)
                                {
                                    // Matching is a substring test, so any name containing G722 is
                                    // reported as G722, with the rate taken from its rtpmap.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G722;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G7231 
                                if (rtpmap.IndexOf("G7231", StringComparison.Ordinal) != -1)
                                {
                                    // The G7231 token does not contain G722, G726, G728 or G729,
                                    // so none of the earlier blocks fire for it; only this one
                                    // sets the codec.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G7231;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                // ReSharper disable once CommentTypo
                                //a=rtpmap:96 X-SPEEX/16000\r\n
                                // ReSharper disable once CommentTypo
                                //a=rtpmap:98 speex/8000/1\r\n
                                //SpeexEnhanced Codec
                                if (rtpmap.IndexOf("SPEEX", StringComparison.Ordinal) != -1)
                                {
                                    // After upper-casing, both the X-SPEEX and the plain speex
                                    // spellings contain SPEEX. Both map to SpeexNb whatever the
                                    // clock rate, so a 16000 Hz entry still reports SpeexNb.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.SpeexNb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        // For "X-SPEEX/16000" this gives 16000; for "SPEEX/8000/1"
                                        // it gives 8000, and the third field then sets one
                                        // channel.
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        // Channels are reset to 1 here even though the descriptor
                                        // already starts with 1; a two-part rtpmap such as
                                        // "X-SPEEX/16000" therefore ends with one channel.
                                        audioTrackDescriptor.Channels = 1;
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    // Speex is the last name test, so if a name matched an earlier
                                    // block as well, Speex wins.
                                    trackInfo.Media = audioTrackDescriptor;
                                }
                            }
                            // This break leaves only the switch, not the loop, so the next payload
                            // type is still examined and may overwrite what this one set.
                            break;
                    }
                }
            }

            // This is a separate if rather than else-if; a media entry is never both "audio" and
            // "video", and any other media type returns the instance with only its prior values.
            if (media.Media == "video")
            {
                // As with audio, the content type is fixed as video before any format is matched,
                // so a video entry with no recognised format is still marked video.
                trackInfo.MediaContentType = MediaContentType.Video;
                foreach (var rtpPayloadTypeValue in media.MediaFormats)
                {
                    // Video payloads with an rtpmap are identified by name; those without one are
                    // checked only against the static JPEG type below.
                    SdpAttribute sdpAttribute = media.FindRtpMap(rtpPayloadTypeValue); //a=rtpmap:96 H264/90000
                    // A video payload with an rtpmap is classified only by its name; a static
                    // number that also has an rtpmap never reaches the JPEG test in the else
                    // branch.
                    if (sdpAttribute != null)
                    {
                        // A fresh descriptor is made for each payload type, and it is only
                        // assigned to the track when one of the codec names matches.
                        VideoTrackDescriptor videoTrackDescriptor = new VideoTrackDescriptor();
                        // Upper-casing the key once per format makes each codec test below a
                        // case-insensitive substring search on the same string, so "h264/90000"
                        // matches the H264 test.
                        string rtpmap = sdpAttribute.KeyValueList[0].Key.ToUpper();

                        //H264
                        if (rtpmap.IndexOf("H264", StringComparison.Ordinal) != -1)
                        {
                            // Any name containing H264 qualifies, and the clock set just after
                            // ignores whatever rate follows the slash.
                            trackInfo.Codec = Codec.H264;
                            // H.264 always uses a 90000 clock here regardless of the rate written
                            // in the rtpmap.
                            videoTrackDescriptor.SampleFrequency = 90000;
                            // Without an fmtp attribute, or without sprop-parameter-sets in it,
                            // the track is still H264 at 90000, but with no setup data and with
                            // width and height unset.
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific
                            if (sdpBaseAttribute != null)
                            {
                                // The whole sprop-parameter-sets value is handed on as one string;
                                // splitting it into SPS and PPS is left to SDPMediaHelper.
                                AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("sprop-parameter-sets"); //sprop-parameter-sets
                                if (decoderSpecificKeyValue != null)
                                {
                                    // The sprop-parameter-sets value is stored first so the
                                    // SPS/PPS string can be rebuilt from it to measure the picture
                                    // size.
                                    videoTrackDescriptor.DecoderSpecificData = new H264DecoderSpecificData(SDPMediaHelper.SpsPpsToAvcConfigurationRecord(decoderSpecificKeyValue.Value));

                                    // The cast holds because DecoderSpecificData was assigned an
                                    // H264DecoderSpecificData on the line above.
                                    H264ParameterSet h264ParameterSet = new H264ParameterSet(((H264DecoderSpecificData)videoTrackDescriptor.DecoderSpecificData).ToSpsPpsSdpString());

                                    // GetMetrics decodes the parameter sets. Any exception it
                                    // raises propagates out of the parse, leaving Codec already
                                    // set to H264 and Media unchanged.
                                    H264Metrics h264Metrics = h264ParameterSet.GetMetrics();

                                    // Width and height are whatever the decoded metrics report, in
                                    // pixels.
                                    videoTrackDescriptor.Width = h264Metrics.PixelWidth;

                                    videoTrackDescriptor.Height = h264Metrics.PixelHeight;
                                }
                            }
                            // The descriptor is assigned even when no size was found, so a plain
                            // "H264/90000" still yields a video descriptor with the fixed clock.
                            trackInfo.Media = videoTrackDescriptor;
                        }


                        //H265
                        if (rtpmap.IndexOf("H265", StringComparison.Ordinal) != -1)
                        {
                            trackInfo.Codec = Codec.H265;
                            // H.265 uses the same fixed 90000 clock as H.264 and likewise ignores
                            // the rate written in the rtpmap.
                            videoTrackDescriptor.SampleFrequency = 90000;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific
                            if (sdpBaseAttribute != null)
                            {
                                // The three parameter sets are separate fmtp keys, looked up one
                                // by one; for H.264 a single key holds all of them.
                                AttributeKeyValue decoderSpecificKeyValuev = sdpBaseAttribute.FindKeyValue("sprop-vps");
                                AttributeKeyValue decoderSpecificKeyValues = sdpBaseAttribute.FindKeyValue("sprop-sps");
                                AttributeKeyValue decoderSpecificKeyValuep = sdpBaseAttribute.FindKeyValue("sprop-pps");
                                // Decoding proceeds when any one of VPS, SPS or PPS is present;
                                // the missing ones are passed on as null, and what
                                // H265ParameterSet does with them decides whether this succeeds.
                                if (decoderSpecificKeyValuev != null
                                    || decoderSpecificKeyValues != null
                                    || decoderSpecificKeyValuep != null)
                                {
                                    // The null-conditional reads turn a missing key into a null
                                    // string rather than throwing before the constructor runs.
                                    string spropVps = decoderSpecificKeyValuev?.Value;
                                    string spropSps = decoderSpecificKeyValues?.Value;
                                    string spropPps = decoderSpecificKeyValuep?.Value;

                                    // The constructor receives the strings in VPS, SPS, PPS order;
                                    // swapping the arguments would feed one set's data into
                                    // another's slot.
                                    H265ParameterSet h265ParameterSet = new H265ParameterSet(spropVps, spropSps, spropPps);

                                    // The metrics supply both the picture size and the NAL units
                                    // reused for the configuration record, so the record and the
                                    // size come from the same decoded data.
                                    H265Metrics h265Metrics = h265ParameterSet.GetMetrics();

                                    videoTrackDescriptor.Width = h265Metrics.PixelWidth;

                                    videoTrackDescriptor.Height = h265Metrics.PixelHeight;

                                    // The decoder setup data for H.265 is the serialised
                                    // configuration record built from the NAL units, not the raw
                                    // sprop strings used for the other codecs.
                                    var record = HevcDecoderConfigurationRecord.CreateFromParameterSet(h265Metrics.Nals);

                                    // The memory stream is only a buffer for ToArray and holds no
                                    // outside resource.
                                    MemoryStream memoryStream = new MemoryStream();

                                    // WriteTo serialises the record into the stream. ToArray then
                                    // copies everything written, regardless of the stream's
                                    // current position.
                                    record.WriteTo(memoryStream);

                                    // This uses the byte-array form of DecoderSpecificData, unlike
                                    // the config-string form used for AAC and MPEG-4 video.
                                    videoTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(memoryStream.ToArray());
                                }
                            }
                            // When none of the three sprop keys exist, the descriptor is still
                            // attached with the 90000 clock and no size or setup data.
                            trackInfo.Media = videoTrackDescriptor;
                        }

                        //MPEG4V
                        if (rtpmap.IndexOf("MP4V-ES", StringComparison.Ordinal) != -1)
                        {
                            // Codec is set before any parsing and Media only at the end of the
                            // block. A clock rate that fails to parse therefore leaves the track
                            // marked Mpeg4V with its previous Media.
                            trackInfo.Codec = Codec.Mpeg4V;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific config=000001B001000001B58913000001000000012008408CC0F0BAFC9889684C1409E4386044C4E1886253630000001B20000191B4A0C4AC281411CCCCCCF850D2438090F305ACBCD89BA19283B62C8E19F6B589412
                            if (sdpBaseAttribute != null)
                            {
                                AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                if (decoderSpecificKeyValue != null)
                                {
                                    // The config value is kept as its raw fmtp text, as in the AAC
                                    // branches; no hex decoding happens here.
                                    videoTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                }
                            }

                            // Everything after the first '/' is parsed as the clock rate, so
                            // "MP4V-ES/90000" gives 90000, but a name with a further field such as
                            // "MP4V-ES/90000/1" throws FormatException.
                            int idx = rtpmap.IndexOf("/", StringComparison.Ordinal);
                            if (idx != -1)
                            {
                                // Substring(idx + 1) takes the rest of the upper-cased key, which
                                // holds only digits for a well-formed name.
                                videoTrackDescriptor.SampleFrequency = int.Parse(rtpmap.Substring(idx + 1));
                            }
                            else
                            {
                                //Assume it as 90000
                                videoTrackDescriptor.SampleFrequency = 90000;
                            }
                            // The MPEG-4 video descriptor never gets a width or height from this
                            // code; only the clock rate and setup data are filled.
                            trackInfo.Media = videoTrackDescriptor;
                        }

                        //H263 
                        if (rtpmap.IndexOf("H263-1998", StringComparison.Ordinal) != -1)
                        {
                            trackInfo.Codec = Codec.H263;
                            // Only the exact H263-1998 token is tested, and the size can come from
                            // cliprect, from imageattr or from neither.
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("cliprect");
                            // Count is checked before KeyValueList[0] is read, so a cliprect
                            // attribute with no entries is skipped instead of throwing.
                            if (sdpBaseAttribute != null && sdpBaseAttribute.KeyValueList.Count > 0)
                            {
                                // The cliprect key is expected as width-hyphen-height, so
                                // "320-240" gives width 320 and height 240.
                                string strSize = sdpBaseAttribute.KeyValueList[0].Key; //320-240
                                // The first hyphen divides the value. A value with no hyphen
                                // leaves width and height unset, while a non-numeric part on
                                // either side throws FormatException.
                                int sep = strSize.IndexOf('-');
                                if (sep != -1)
                                {
                                    // For "320-240" the hyphen is at index 3, so Substring(0, 3)
                                    // gives "320".
                                    videoTrackDescriptor.Width = int.Parse(strSize.Substring(0, sep));
                                    // Substring(sep + 1) takes everything after the hyphen, here
                                    // "240".
                                    videoTrackDescriptor.Height = int.Parse(strSize.Substring(sep + 1));
                                }
                            }

                            // The imageattr result runs after cliprect, so when both are present
                            // imageattr decides the size.
                            SdpAttribute imageattr = media.FindAttribute("imageattr");
                            // The size is read from KeyValue.Value, and only when IsProperty is
                            // false.
                            if (imageattr != null && !imageattr.IsProperty)
                            {
                                //a=imageattr:99 send * recv [x=640,y=480] [x=720,y=480]
                                string[] strSize = imageattr.KeyValue.Value.Split(',');
                                // The size is read only when the value splits into exactly four
                                // comma-separated parts; any other count leaves the cliprect size
                                // or zero.
                                if (strSize.Length == 4)
                                {
                                    // 640, 480, 720, 480
                                    videoTrackDescriptor.Width = int.Parse(strSize[2]); // 720
                                    videoTrackDescriptor.Height = int.Parse(strSize[3]); // 480
                                }
                            }

                            // Unlike MPEG-4 video there is no 90000 default here; without a '/'
                            // the sample frequency keeps the descriptor's initial value.
                            int idx = rtpmap.IndexOf("/", StringComparison.Ordinal);
                            if (idx != -1)
                            {
                                // For "H263-1998/90000" the text after the first '/' is "90000". A
                                // further slash-separated field would make the parse throw, as it
                                // does for MPEG-4 video.
                                videoTrackDescriptor.SampleFrequency = int.Parse(rtpmap.Substring(idx + 1));
                            }
                            // Like the other video branches, this replaces any descriptor set by
                            // an earlier format, so the last recognised format on the line decides
                            // the track.
                            trackInfo.Media = videoTrackDescriptor;
                        }
                    }
                    else
                    {
                        VideoTrackDescriptor videoTrackDescriptor = new VideoTrackDescriptor();
                        // Only the static JPEG payload type is handled without an rtpmap; any
                        // other unmapped type creates a descriptor that is discarded.
                        if (rtpPayloadTypeValue == (int)RtpPayloadType.Jpeg)
                        {
                            // JPEG is the only video codec recognised from a static payload
                            // number. It gets a fixed 90000 clock and takes a size only from
                            // cliprect.
                            trackInfo.Codec = Codec.Jpeg;
                            videoTrackDescriptor.SampleFrequency = 90000;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("cliprect");
                            if (sdpBaseAttribute != null && sdpBaseAttribute.KeyValueList.Count > 0)
                            {
                                // The cliprect value is parsed exactly as in the H.263 branch, so
                                // "320-240" gives 320 by 240; imageattr is not consulted for JPEG.
                                string strSize = sdpBaseAttribute.KeyValueList[0].Key; //320-240
                                int sep = strSize.IndexOf('-');
                                if (sep != -1)
                                {
                                    videoTrackDescriptor.Width = int.Parse(strSize.Substring(0, sep));
                                    videoTrackDescriptor.Height = int.Parse(strSize.Substring(sep + 1));
                                }
                            }
                            // Media is replaced only when the static number is JPEG; for any other
                            // unmapped number, Codec and Media keep their values from earlier
                            // formats.
                            trackInfo.Media = videoTrackDescriptor;
                        }
                    }
                }
            }

            // A media entry whose formats match nothing is returned with only MediaContentType
            // set, and Codec and Media keep whatever the instance held before.
            return trackInfo;
        }

        /// <summary>
        /// Method used only to prase RTP SDP Medias from a SDP message to RTSP track info
        /// </summary>
        /// <param name="trackInfo"><see cref="RtspTrackInfo"/></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseMedia(RtspTrackInfo trackInfo)
        {
            // MediaAttribute must already be set; the method reads nothing else from outside the
            // track.
            SdpMedia media = trackInfo.MediaAttribute;
            // This overload returns nothing and works only on the given RtspTrackInfo, reading the
            // media from its MediaAttribute. A null MediaAttribute fails here with a
            // NullReferenceException.
            if (media.Media == "audio")
            {
                // The audio matching below repeats the generic overload case by case, with
                // payload-type bookkeeping added around each format.
                trackInfo.MediaContentType = MediaContentType.Audio;
                foreach (var rtpPayloadType in media.MediaFormats)
                {
                    // The payload type is set before the codec is known, and is put back after the
                    // switch when this format set no codec but an earlier one did.
                    var previousPayloadType = trackInfo.PayloadType;
                    // Media is captured by reference before the switch, so afterwards a reference
                    // comparison shows whether this format produced a new descriptor.
                    var previousMedia = trackInfo.Media;
                    // Setting the payload type up front means every matching branch records its
                    // own number without a separate assignment.
                    trackInfo.PayloadType = rtpPayloadType;
                    SdpAttribute sdpAttribute;
                    switch (rtpPayloadType)
                    {
                        //G.711 uLaw, G.711a Law
                        case (int)RtpPayloadType.G711U:
                            // Static uLaw: fixed 8000 Hz mono, and PayloadType keeps the static
                            // number set above.
                            trackInfo.Codec = Codec.G711U;
                            AudioTrackDescriptor audioTrackDescriptorU = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1
                            };
                            trackInfo.Media = audioTrackDescriptorU;
                            break;
                        case (int)RtpPayloadType.G711A:
                            trackInfo.Codec = Codec.G711A;
                            AudioTrackDescriptor audioTrackDescriptorA = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1
                            };
                            trackInfo.Media = audioTrackDescriptorA;
                            break;
                        //L16
                        case (int)RtpPayloadType.L16Stereo:
                        // The empty stacked label lets both static L16 numbers share one block;
                        // PayloadType still shows which of the two was chosen.
                        case (int)RtpPayloadType.L16Mono:
                            trackInfo.Codec = Codec.L16;
                            AudioTrackDescriptor audioTrackDescriptorL16 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 44100,
                                Channels = 2,
                            };

                            if (rtpPayloadType == (int)RtpPayloadType.L16Mono)
                                audioTrackDescriptorL16.Channels = 1;

                            trackInfo.Media = audioTrackDescriptorL16;
                            break;
                        //MP3
                        case (int)RtpPayloadType.Mpeg12Audio:
                            // Static MPEG audio again gets the fixed 90000 clock and zero
                            // channels, with no rtpmap read.
                            trackInfo.Codec = Codec.Mp3;
                            AudioTrackDescriptor audioTrackDescriptorMp3 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 90000,
                                Channels = 0,
                            };

                            trackInfo.Media = audioTrackDescriptorMp3;
                            break;

                        //G.728
                        case (int)RtpPayloadType.G728:
                            // Static G.728 is fixed at 8000 Hz mono, unlike a dynamic G728 rtpmap,
                            // whose rate is parsed below.
                            trackInfo.Codec = Codec.G728;
                            AudioTrackDescriptor audioTrackDescriptorG728 = new AudioTrackDescriptor
                            {
                                SampleFrequency = 8000,
                                Channels = 1,
                            };
                            trackInfo.Media = audioTrackDescriptorG728;
                            break;

                        // Any number not covered by the static cases goes through the rtpmap
                        // lookup, including static numbers that have no case here.
                        default:
                            // A null result means no rtpmap exists for this number, so the switch
                            // ends with Media unchanged and the check after the switch decides the
                            // payload type.
                            sdpAttribute = media.FindRtpMap(rtpPayloadType);
                            if (sdpAttribute != null)
                            {
                                // This repeats the assignment made at the top of the loop and
                                // changes nothing.
                                trackInfo.PayloadType = rtpPayloadType;
                                //a=rtpmap:98 mpeg4-generic/16000/1
                                string rtpmap = sdpAttribute.KeyValueList[0].Key.ToUpper();

                                //AAC
                                if (rtpmap.IndexOf("MPEG4-GENERIC", StringComparison.Ordinal) != -1)
                                {
                                    // An AAC match sets Aac and a descriptor whose rate and
                                    // channels come from the rtpmap; "MPEG4-GENERIC/48000/2" gives
                                    // 48000 Hz stereo.
                                    trackInfo.Codec = Codec.Aac;
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    // When fmtp exists but has no config key, DecoderSpecificData
                                    // is simply left unassigned and the match still counts.
                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get aac DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                if (rtpmap.IndexOf("AC3", StringComparison.Ordinal) != -1)
                                {
                                    trackInfo.Codec = Codec.Ac3;
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    // Assigning a new Media here makes the reference check after
                                    // the switch see a changed descriptor, so the AC3 payload
                                    // number is kept.
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                // LATM entries need the X- prefix in the name. They end as Aac
                                // with the same fmtp config handling as MPEG4-GENERIC.
                                if (rtpmap.IndexOf("X-MP4A-LATM", StringComparison.Ordinal) != -1)
                                {
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor() { Channels = 1 };
                                    trackInfo.Codec = Codec.Aac;
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get aac DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }

                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G.726
                                if (rtpmap.IndexOf("G726", StringComparison.Ordinal) != -1)
                                {
                                    // G.726 reads bitrate, rate and channels: for "G726-24/8000"
                                    // the bitrate field is "24", which becomes 24000, and the rate
                                    // is 8000.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G726;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        //G726-32 or G726-32/8000/2
                                        if (rtpmap.IndexOf("G726-", StringComparison.Ordinal) != -1)
                                        {
                                            //G726-32
                                            int startIndex = rtpmap.IndexOf("G726-", StringComparison.Ordinal) + 5;
                                            // The '/' found here is the first one in the whole
                                            // rtpmap, which in names of the form G726-32/8000
                                            // comes right after the bitrate digits.
                                            int length = rtpmap.IndexOf("/", StringComparison.Ordinal) - startIndex;
                                            string strBitrate = rtpmap.Substring(startIndex, length);
                                            if (!string.IsNullOrEmpty(strBitrate))
                                            {
                                                audioTrackDescriptor.Bitrate = int.Parse(strBitrate);
                                                if (audioTrackDescriptor.Bitrate < 100) //32kbps -> 32000
                                                    audioTrackDescriptor.Bitrate *= 1000;
                                            }
                                        }

                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }

                                    SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                                    //get DecoderSpecific
                                    if (sdpBaseAttribute != null)
                                    {
                                        AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                        if (decoderSpecificKeyValue != null)
                                        {
                                            audioTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //L16
                                if (rtpmap.IndexOf("L16", StringComparison.Ordinal) != -1)
                                {
                                    // Dynamic L16 takes rate and channels from the rtpmap, so
                                    // "L16/16000/2" gives 16000 Hz stereo, not the 44100 Hz fixed
                                    // for the static types.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.L16;
                                    var rtpAttr = rtpmap.Split('/');
                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //AMR
                                if (rtpmap.IndexOf("AMR", StringComparison.Ordinal) != -1)
                                {
                                    // AMR-WB names also match here and are then corrected to Amrwb
                                    // by the next block, so the order of these two blocks matters.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.Amrnb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //AMR-WB
                                if (rtpmap.IndexOf("AMR-WB", StringComparison.Ordinal) != -1)
                                {
                                    // Because this block comes later, its assignment wins for
                                    // wideband names, and "AMR-WB/16000" ends as Amrwb at 16000
                                    // Hz.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.Amrwb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G728 
                                if (rtpmap.IndexOf("G728", StringComparison.Ordinal) != -1)
                                {
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G728;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G729 
                                if (rtpmap.IndexOf("G729", StringComparison.Ordinal) != -1)
                                {
                                    // G7291 names pass through this block first and are
                                    // overwritten with G7291 by the next one; plain G729 names
                                    // stay G729A.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G729A;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G7291
                                if (rtpmap.IndexOf("G7291", StringComparison.Ordinal) != -1)
                                {
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G7291;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G722 
                                if (rtpmap.IndexOf("G722", StringComparison.Ordinal) != -1)
                                {
                                    // Any name containing G722 is caught here by substring match,
                                    // with its rtpmap rate.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G722;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                //G7231 
                                if (rtpmap.IndexOf("G7231", StringComparison.Ordinal) != -1)
                                {
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.G7231;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }

                                // ReSharper disable once CommentTypo
                                //a=rtpmap:96 X-SPEEX/16000\r\n
                                // ReSharper disable once CommentTypo
                                //a=rtpmap:98 speex/8000/1\r\n
                                //SpeexEnhanced Codec
                                if (rtpmap.IndexOf("SPEEX", StringComparison.Ordinal) != -1)
                                {
                                    // Speex, with or without the X- prefix, ends as SpeexNb at the
                                    // rtpmap rate; the PayloadType set at the loop top is kept
                                    // because Media changes.
                                    AudioTrackDescriptor audioTrackDescriptor = new AudioTrackDescriptor { Channels = 1 };
                                    trackInfo.Codec = Codec.SpeexNb;
                                    var rtpAttr = rtpmap.Split('/');

                                    if (rtpAttr.Length >= 2)
                                    {
                                        audioTrackDescriptor.SampleFrequency = (int)double.Parse(rtpAttr[1], CultureInfo.InvariantCulture);
                                        // Channels are reset to 1 so a two-part Speex rtpmap
                                        // reports mono.
                                        audioTrackDescriptor.Channels = 1;
                                        if (rtpAttr.Length == 3)
                                        {
                                            audioTrackDescriptor.Channels = int.Parse(rtpAttr[2]);
                                        }
                                    }
                                    trackInfo.Media = audioTrackDescriptor;
                                }
                            }
                            // After this break, the reference check below runs for every format,
                            // whether the switch took a static case or the default branch.
                            break;
                    }
                    // If this format left Media as the same object as before, the number set at
                    // the loop top is undone. Example: a static uLaw format followed by an
                    // unmatched number with no rtpmap. The first pass sets that uLaw number and a
                    // descriptor; the second sets the new number, finds nothing, sees the same
                    // Media and restores the uLaw number. When Media was null before a format,
                    // nothing is restored.
                    if (previousMedia != null && ReferenceEquals(trackInfo.Media, previousMedia))
                        trackInfo.PayloadType = previousPayloadType;
                }
            }

            // The video half matches codecs as the generic overload does but has no reference
            // check, so PayloadType is overwritten by each format in turn and ends as the last one
            // listed.
            if (media.Media == "video")
            {
                trackInfo.MediaContentType = MediaContentType.Video;
                foreach (var rtpPayloadTypeValue in media.MediaFormats)
                {
                    SdpAttribute sdpAttribute = media.FindRtpMap(rtpPayloadTypeValue); //a=rtpmap:96 H264/90000
                    if (sdpAttribute != null)
                    {
                        VideoTrackDescriptor videoTrackDescriptor = new VideoTrackDescriptor();
                        // The payload type is recorded for every format that has an rtpmap, even
                        // one whose name matches none of the codecs below.
                        trackInfo.PayloadType = rtpPayloadTypeValue;
                        // Upper-casing once per format makes each codec test a case-insensitive
                        // substring check; "h265/90000" matches the H265 test.
                        string rtpmap = sdpAttribute.KeyValueList[0].Key.ToUpper();

                        //H264
                        if (rtpmap.IndexOf("H264", StringComparison.Ordinal) != -1)
                        {
                            // The clock is fixed at 90000 as in the generic overload, and the
                            // rtpmap rate is ignored.
                            trackInfo.Codec = Codec.H264;
                            videoTrackDescriptor.SampleFrequency = 90000;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific
                            if (sdpBaseAttribute != null)
                            {
                                // The size comes from decoding the SPS/PPS rebuilt from
                                // sprop-parameter-sets; without that key the width and height stay
                                // at their defaults.
                                AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("sprop-parameter-sets"); //sprop-parameter-sets
                                if (decoderSpecificKeyValue != null)
                                {
                                    // The helper converts the sprop value into an AVC
                                    // configuration record. That record is stored and then turned
                                    // back into an SDP-style string, which H264ParameterSet parses
                                    // for the size.
                                    videoTrackDescriptor.DecoderSpecificData = new H264DecoderSpecificData(SDPMediaHelper.SpsPpsToAvcConfigurationRecord(decoderSpecificKeyValue.Value));

                                    H264ParameterSet h264ParameterSet = new H264ParameterSet(((H264DecoderSpecificData)videoTrackDescriptor.DecoderSpecificData).ToSpsPpsSdpString());

                                    // An exception from decoding here leaves Codec set to H264 and
                                    // PayloadType set to this format, while Media keeps its
                                    // earlier value.
                                    H264Metrics h264Metrics = h264ParameterSet.GetMetrics();

                                    videoTrackDescriptor.Width = h264Metrics.PixelWidth;

                                    videoTrackDescriptor.Height = h264Metrics.PixelHeight;
                                }
                            }
                            trackInfo.Media = videoTrackDescriptor;
                        }


                        //H265
                        if (rtpmap.IndexOf("H265", StringComparison.Ordinal) != -1)
                        {
                            // H.265 size and setup data both come from whichever sprop parameter
                            // sets are present in the first fmtp attribute.
                            trackInfo.Codec = Codec.H265;
                            videoTrackDescriptor.SampleFrequency = 90000;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific
                            if (sdpBaseAttribute != null)
                            {
                                AttributeKeyValue decoderSpecificKeyValuev = sdpBaseAttribute.FindKeyValue("sprop-vps");
                                AttributeKeyValue decoderSpecificKeyValues = sdpBaseAttribute.FindKeyValue("sprop-sps");
                                AttributeKeyValue decoderSpecificKeyValuep = sdpBaseAttribute.FindKeyValue("sprop-pps");
                                // Any one of the three H.265 parameter sets is enough to try
                                // decoding, and the absent ones are passed as null.
                                if (decoderSpecificKeyValuev != null
                                    || decoderSpecificKeyValues != null
                                    || decoderSpecificKeyValuep != null)
                                {
                                    string spropVps = decoderSpecificKeyValuev?.Value;
                                    string spropSps = decoderSpecificKeyValues?.Value;
                                    string spropPps = decoderSpecificKeyValuep?.Value;

                                    H265ParameterSet h265ParameterSet = new H265ParameterSet(spropVps, spropSps, spropPps);

                                    // The metrics carry both the pixel size and the NAL units
                                    // reused to build the configuration record below.
                                    H265Metrics h265Metrics = h265ParameterSet.GetMetrics();

                                    videoTrackDescriptor.Width = h265Metrics.PixelWidth;

                                    videoTrackDescriptor.Height = h265Metrics.PixelHeight;

                                    // The serialised HEVC configuration record becomes the decoder
                                    // setup data, so a consumer receives a ready-made record
                                    // rather than the SDP strings.
                                    var record = HevcDecoderConfigurationRecord.CreateFromParameterSet(h265Metrics.Nals);

                                    MemoryStream memoryStream = new MemoryStream();

                                    // ToArray copies the full written content, so the array holds
                                    // exactly the serialised record, whatever the stream position
                                    // is after writing.
                                    record.WriteTo(memoryStream);

                                    videoTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(memoryStream.ToArray());

                                }
                            }
                            trackInfo.Media = videoTrackDescriptor;
                        }

                        //MPEG4V
                        if (rtpmap.IndexOf("MP4V-ES", StringComparison.Ordinal) != -1)
                        {
                            // Codec and PayloadType are both set before any parsing, so a rate
                            // that fails to parse leaves Mpeg4V and this payload number with the
                            // previous Media.
                            trackInfo.Codec = Codec.Mpeg4V;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("fmtp");
                            //get DecoderSpecific config=000001B001000001B58913000001000000012008408CC0F0BAFC9889684C1409E4386044C4E1886253630000001B20000191B4A0C4AC281411CCCCCCF850D2438090F305ACBCD89BA19283B62C8E19F6B589412
                            if (sdpBaseAttribute != null)
                            {
                                AttributeKeyValue decoderSpecificKeyValue = sdpBaseAttribute.FindKeyValue("config");
                                if (decoderSpecificKeyValue != null)
                                {
                                    // The MPEG-4 config stays as the raw fmtp string, the same as
                                    // in the generic overload.
                                    videoTrackDescriptor.DecoderSpecificData = new DecoderSpecificData(decoderSpecificKeyValue.Value);
                                }
                            }

                            int idx = rtpmap.IndexOf("/", StringComparison.Ordinal);
                            if (idx != -1)
                            {
                                // The clock rate is everything after the first '/', so a third
                                // rtpmap field would make int.Parse throw.
                                videoTrackDescriptor.SampleFrequency = int.Parse(rtpmap.Substring(idx + 1));
                            }
                            else
                            {
                                //Assume it as 90000
                                videoTrackDescriptor.SampleFrequency = 90000;
                            }
                            trackInfo.Media = videoTrackDescriptor;
                        }

                        //H263 
                        if (rtpmap.IndexOf("H263-1998", StringComparison.Ordinal) != -1)
                        {
                            // Only the H263-1998 name is matched; its payload number was already
                            // recorded above, before the name was tested.
                            trackInfo.Codec = Codec.H263;
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("cliprect");
                            if (sdpBaseAttribute != null && sdpBaseAttribute.KeyValueList.Count > 0)
                            {
                                string strSize = sdpBaseAttribute.KeyValueList[0].Key; //320-240
                                int sep = strSize.IndexOf('-');
                                if (sep != -1)
                                {
                                    // For "320-240" the hyphen is at index 3, giving "320" for
                                    // width and "240" for height.
                                    videoTrackDescriptor.Width = int.Parse(strSize.Substring(0, sep));
                                    videoTrackDescriptor.Height = int.Parse(strSize.Substring(sep + 1));
                                }
                            }

                            SdpAttribute imageattr = media.FindAttribute("imageattr");
                            // The imageattr size replaces any cliprect size read just before it.
                            if (imageattr != null && !imageattr.IsProperty)
                            {
                                //a=imageattr:99 send * recv [x=640,y=480] [x=720,y=480]
                                string[] strSize = imageattr.KeyValue.Value.Split(',');
                                if (strSize.Length == 4)
                                {
                                    // 640, 480, 720, 480
                                    videoTrackDescriptor.Width = int.Parse(strSize[2]); // 720
                                    // A count other than four comma-separated parts leaves width
                                    // and height as the cliprect values, or unset.
                                    videoTrackDescriptor.Height = int.Parse(strSize[3]); // 480
                                }
                            }

                            int idx = rtpmap.IndexOf("/", StringComparison.Ordinal);
                            if (idx != -1)
                            {
                                // The rate is everything after the first '/', so "H263-1998/90000"
                                // gives 90000. No default is applied when the slash is absent.
                                videoTrackDescriptor.SampleFrequency = int.Parse(rtpmap.Substring(idx + 1));
                            }
                            trackInfo.Media = videoTrackDescriptor;
                        }
                    }
                    else
                    {
                        VideoTrackDescriptor videoTrackDescriptor = new VideoTrackDescriptor();
                        // The payload type is recorded even when the format has no rtpmap and is
                        // not JPEG, so an unrecognised format listed last leaves a payload type
                        // that no codec was set for.
                        trackInfo.PayloadType = rtpPayloadTypeValue;
                        if (rtpPayloadTypeValue == (int)RtpPayloadType.Jpeg)
                        {
                            // JPEG is recognised only by its static number and gets a fixed 90000
                            // clock whatever else the SDP says.
                            trackInfo.Codec = Codec.Jpeg;
                            videoTrackDescriptor.SampleFrequency = 90000;
                            // JPEG size comes only from cliprect in "width-height" form, such as
                            // "320-240"; without it the size stays at the descriptor's defaults.
                            SdpAttribute sdpBaseAttribute = media.FindAttribute("cliprect");
                            if (sdpBaseAttribute != null && sdpBaseAttribute.KeyValueList.Count > 0)
                            {
                                string strSize = sdpBaseAttribute.KeyValueList[0].Key; //320-240
                                int sep = strSize.IndexOf('-');
                                if (sep != -1)
                                {
                                    videoTrackDescriptor.Width = int.Parse(strSize.Substring(0, sep));
                                    videoTrackDescriptor.Height = int.Parse(strSize.Substring(sep + 1));
                                }
                            }
                            // Media is replaced only for JPEG here; any other unmapped number
                            // changes PayloadType alone, leaving Codec and Media from earlier
                            // formats.
                            trackInfo.Media = videoTrackDescriptor;
                        }
                    }
                }
            }
        }
    }
}
