/*
 * Builds SDP media sections from encoder settings, and turns an H.264 sprop-parameter-sets value
 * back into an AVC decoder configuration record. The video CreateFrom overload reads the encoder's
 * decoder configuration and renders it in one of three ways: hex for MPEG-4, Base64 SPS and PPS
 * for H.264, or Base64 VPS, SPS and PPS for H.265. The audio and speech overloads map a codec to
 * fixed rtpmap and fmtp text, or to a fixed payload number. Every section built here uses
 * transport RTP/AVP, port 0 and a control attribute of the form trackID=n, and unsupported codecs
 * yield null. FindStartCode serves the MPEG-4 path by finding a start code inside the
 * configuration bytes.
 */
#region Using Directives

using System;
using System.Linq;

using GarriTor.Container.MP4;
using GarriTor.Decoder;
using GarriTor.Encoder;
using GarriTor.Helpers;
using System.Runtime.CompilerServices;

#endregion

namespace GarriTor.Sdp 
{
    /// <summary>
    /// Holds no state, so each method depends only on its arguments and the methods can be called
    /// in any order.
    /// </summary>
    public static class SDPMediaHelper 
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVideoDecoderConfigurationString(AVideoEncoderBase encoder)
        {
			// For MPEG-4 video this returns the plain hex configuration. For H.264 it returns
			// "spsBase64,ppsBase64". Any other codec gives an empty string.
			Codec videoCodec = encoder.Codec;
            // H.265 has no case here, so it falls to the default branch and gives an empty string,
            // unlike CreateFrom below.
            switch (videoCodec) {
                case Codec.Mpeg4V:
                    MediaBuffer<byte> decoderConfig = encoder.GetDecoderConfigurationInfo();
                    if (decoderConfig == null) {
                        throw new Exception("Undefined");
                    }
                    // RFC 3016 5.2: plain hex of the whole configuration, start codes included.
                    var decodestr = BitConverter.ToString(decoderConfig.Buffer.Array, decoderConfig.Buffer.Offset, decoderConfig.Buffer.Count).Replace("-", "");
                    return decodestr;
                // TransformNal splits the configuration into separate SPS and PPS byte arrays, and
                // each is Base64 encoded over its full length.
                case Codec.H264:
                    var decoder = new H264Transform();
                    MediaBuffer<byte> decoderConfig2 = encoder.GetDecoderConfigurationInfo();
                    H264TransformPackage package = decoder.TransformNal(decoderConfig2);
                    return Convert.ToBase64String(package.Sps, 0, package.Sps.Length) + ","
                        + Convert.ToBase64String(package.Pps, 0, package.Pps.Length);
                default:
                    return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SdpMedia CreateFrom(AVideoEncoderBase encoder, int trackId, int payloadType)
        {
			// The switch picks the payload format by codec, and each case builds its own rtpmap
			// and fmtp text on the shared clock rate of 90000.
			Codec videoCodec = encoder.Codec;
            switch (videoCodec) {
                case Codec.Mpeg4V:
                    MediaBuffer<byte> decoderConfig = encoder.GetDecoderConfigurationInfo();
                    if (decoderConfig == null) {
                        throw new Exception("Undefined");
                    }
                    var decodestr = BitConverter.ToString(decoderConfig.Buffer.Array, decoderConfig.Buffer.Offset, decoderConfig.Buffer.Count).Replace("-", "");
                    // The search is for the start code with value 0xB0, and the returned index
                    // points into the underlying array rather than being relative to Offset.
                    var profileLevel = FindStartCode(decoderConfig, 0xB0);
                    // This value is kept when no 0xB0 start code is found, and it is written as
                    // "F5".
                    var hexProfileLevel = 0xF5;
                    if (profileLevel != -1) {
                        // Reads the byte right after the matched code value. For 00 00 01 B0 08,
                        // the profile level becomes 0x08, and X2 formatting writes it as "08".
                        hexProfileLevel = decoderConfig.Buffer.Array[profileLevel + 1];
                    }
                    // Here the control attribute comes before rtpmap and fmtp, whereas the H.264
                    // and H.265 cases put control last.
                    var sdpMedia = new SdpMedia {
                        Transport = "RTP/AVP", Media = "video", 
                        Port = 0, MediaFormats = { payloadType },
                        SubFields = {
                            SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId)),
                            SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} MP4V-ES/90000", payloadType)),
                            SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} profile-level-id={1:X2}; config={2}", payloadType, hexProfileLevel, decodestr))
                        }
                    };
                    return sdpMedia;
                case Codec.H264:
                    // Unlike the MPEG-4 case, this path does not check whether the configuration
                    // is null before passing it to TransformNal.
                    var decoder = new H264Transform();
                    MediaBuffer<byte> decoderConfig2 = encoder.GetDecoderConfigurationInfo();
                    H264TransformPackage package = decoder.TransformNal(decoderConfig2);
                    // The SPS and PPS are joined with a single comma, the same format that
                    // SpsPpsToAvcConfigurationRecord later splits on.
                    string sprop = Convert.ToBase64String(package.Sps, 0, package.Sps.Length) + ","
                        + Convert.ToBase64String(package.Pps, 0, package.Pps.Length);
                    var sdpMedia2 = new SdpMedia {
                        Transport = "RTP/AVP", Media = "video", 
                        Port = 0, MediaFormats = { payloadType },
                        SubFields = {
                            SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} H264/90000", payloadType)),
                            SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} sprop-parameter-sets={1}", payloadType, sprop)),
                            SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))                            
                        }
                    };
                    return sdpMedia2;
                case Codec.H265:
                    var decoderH265Transform = new H265Transform();
                    MediaBuffer<byte> H265DecoderConfig = encoder.GetDecoderConfigurationInfo();
                    H265TransformPackage H265package = decoderH265Transform.TransformNal(H265DecoderConfig);
                    // videoParameter holds the first SpsNut entry, spsParameter the first PpsNut
                    // and ppsParameter the first VpsNut. The sprop keys below pick each one by
                    // that NAL type.
                    var videoParameter = H265package.ParameterSet.Where(p=>p.NalType==HevcNalType.SpsNut).FirstOrDefault();
                    var spsParameter = H265package.ParameterSet.Where(p=>p.NalType==HevcNalType.PpsNut).FirstOrDefault();
                    var ppsParameter = H265package.ParameterSet.Where(p=>p.NalType==HevcNalType.VpsNut).FirstOrDefault();
                    // If any of the three parameter sets is missing, no section is built and the
                    // caller gets null instead of an exception.
                    if (videoParameter == null || spsParameter == null || ppsParameter == null)
                    {
                        return null;
                    }
                    
                    // Each parameter set is Base64 encoded from its buffer's offset for Count
                    // bytes, and the three are joined with "; " inside a single fmtp value.
                    string H265sprop = "sprop-vps=" + Convert.ToBase64String(ppsParameter.Payload.Buffer.Array, ppsParameter.Payload.Buffer.Offset, ppsParameter.Payload.Buffer.Count)
                        + "; sprop-sps=" + Convert.ToBase64String(videoParameter.Payload.Buffer.Array, videoParameter.Payload.Buffer.Offset, videoParameter.Payload.Buffer.Count)
                        + "; sprop-pps=" + Convert.ToBase64String(spsParameter.Payload.Buffer.Array, spsParameter.Payload.Buffer.Offset, spsParameter.Payload.Buffer.Count);

                    // The fmtp value has the form "<payloadType> sprop-vps=…; sprop-sps=…;
                    // sprop-pps=…", all carried in one attribute.
                    var H265sdpMedia = new SdpMedia
                    {
                        Transport = "RTP/AVP",
                        Media = "video",
                        Port = 0,
                        MediaFormats = { payloadType },
                        SubFields = {
                            SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} H265/90000", payloadType)),
                            SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} {1}", payloadType, H265sprop)),
                            SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                        }
                    };
                    return H265sdpMedia;
                // Any codec other than MPEG-4, H.264 or H.265 gives null.
                default:
                    return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SdpMedia CreateFrom(AAudioEncoderBase encoder, int trackId, int payloadType)
        {
            // The match is on the runtime type's simple name, so any other encoder type returns
            // null, even a subclass with a different name.
            if (encoder.GetType().Name == "FAACEncoder") {
                // The AAC configuration bytes are rendered by the ToHexString helper into the
                // config parameter of fmtp.
                var cfg = encoder.GetDecoderConfigurationInfo().Buffer;
                string configStr = cfg.ToHexString();
                // The rtpmap takes its sample rate and channel count from the encoder's
                // configuration. Every fmtp parameter except config is a fixed literal.
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { payloadType },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} mpeg4-generic/{1}/{2}", payloadType, encoder.configuration.Samplerate, encoder.configuration.Channels)),
                        SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} streamtype=5;profile-level-id=1;mode=AAC-hbr;SizeLength=13;IndexLength=3;IndexDeltaLength=3;config={1}", payloadType, configStr)),
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SdpMedia CreateFrom(ISpeechEncoder encoder, int trackId)
        {
            // The payload type comes from the encoder, but only the AMR and Speex branches use it.
            // The G.7xx branches write fixed numbers instead.
            Codec codec = encoder.GetCodec();
            int payloadType = encoder.PayloadType;
            // AMR uses an 8000 Hz clock and AMR-WB uses 16000 Hz, with the channel count taken
            // from InputChannels. octet-align=0 selects the bandwidth-efficient packing.
            if (codec == Codec.Amrnb) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { payloadType },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} AMR/8000/{1}", payloadType, encoder.InputChannels)),
                        SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} octet-align=0;robust-sorting=0", payloadType)),
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.Amrwb) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { payloadType },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} AMR-WB/16000/{1}", payloadType, encoder.InputChannels)),
                        SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} octet-align=0;robust-sorting=0", payloadType)),
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.G711A) {
                // G.711 A-law is sent as payload 8 and μ-law as 0. These are static RTP/AVP
                // assignments, so no rtpmap or fmtp attribute is written.
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 8 },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.G711U) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 0 },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.SpeexNb) {
                // Both Speex variants write mode=0 and differ only in their clock rate, 8000 for
                // narrowband and 16000 for wideband.
                var spmedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { payloadType },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} speex/8000", payloadType)),
                        SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} mode=0", payloadType)),
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return spmedia;
            } else if (codec == Codec.SpeexWb) {
                var spmedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { payloadType },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("rtpmap", string.Format("{0} speex/16000", payloadType)),
                        SdpAttribute.CreateKeyValue("fmtp", string.Format("{0} mode=0", payloadType)),
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return spmedia;
            } else if (codec == Codec.G7231) {
                // G.723.1, G.722, G.729A and G.728 follow the G.711 pattern, with fixed payload
                // numbers 4, 9, 18 and 15 and only a control attribute.
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 4 },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.G722) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 9 },
                    SubFields = {
                            SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.G729A) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 18 },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            } else if (codec == Codec.G728) {
                var sdpMedia = new SdpMedia {
                    Transport = "RTP/AVP", Media = "audio", Port = 0, MediaFormats = { 15 },
                    SubFields = {
                        SdpAttribute.CreateKeyValue("control", string.Format("trackID={0}", trackId))
                    }
                };
                return sdpMedia;
            }
            // Any other speech codec gives null.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AVCDecoderConfigurationRecord ParseToAvcConfigurationRecord(SdpMedia media, int payloadType)
        {
            // The comparison ignores case, so both "video" and "Video" pass.
            Precondition.Evaluate(media.Media.ToUpper() == "VIDEO", "invalid media type");
            SdpAttribute fmtp = media.FindAttribute("fmtp");
            Precondition.Evaluate(fmtp != null, "invalid media sub field");
            // profile-level-id is optional. When it is absent, the null key/value is passed on,
            // and the record's profile fields are then derived from the SPS.
            AttributeKeyValue profileAkv = fmtp.FindKeyValue("profile-level-id");
            AttributeKeyValue spropAkv = fmtp.FindKeyValue("sprop-parameter-sets");
            // The raw sprop value must have the form "spsBase64,ppsBase64".
            return SpsPpsToAvcConfigurationRecord(spropAkv.Value, profileAkv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AVCDecoderConfigurationRecord SpsPpsToAvcConfigurationRecord(string spropString, AttributeKeyValue profileAkv = null)
        {
            // Exactly one comma is allowed. For "A,B", sps comes from "A" and pps from "B". A
            // third part or a missing comma fails the check.
            string[] spsPps = spropString.Split(',');
            Precondition.Evaluate(spsPps.Length == 2, "invalid sprop parameters");
            var record = new AVCDecoderConfigurationRecord();
            // An empty part such as the text after the comma in "A," decodes to an empty array,
            // which the length checks below skip.
            byte[] sps = Convert.FromBase64String(spsPps[0]);
            byte[] pps = Convert.FromBase64String(spsPps[1]);
            // With a key/value whose Value is null or empty, neither branch runs, and the profile,
            // compatibility and level fields keep their initial values.
            if (profileAkv != null) {
                if (!string.IsNullOrEmpty(profileAkv.Value)) {
                    // The hex is read byte by byte. For "42E01E", the profile is 0x42, the
                    // compatibility is 0xE0 and the level is 0x1E. Any bytes past the third are
                    // ignored.
                    var profile = profileAkv.Value.HexStringToByteArray();
                    Precondition.Evaluate(profile.Length >= 3, "invalid value for config key of profile-level-id");
                    record.AVCProfileIndication = profile[0];
                    record.ProfileCompatibility = profile[1];
                    record.AVCLevelIndication = profile[2];
                }
            } else {
                // With no profile key/value at all, the profile and level are parsed out of the
                // SPS in the sprop string itself.
                var h264 = new H264ParameterSet(spropString);
                var metrics = h264.GetMetrics();
                record.AVCProfileIndication = (byte)metrics.Profile;
                record.AVCLevelIndication = (byte)metrics.Level;
                // A fixed compatibility byte of 0xC0 is used here, since the SPS metrics supply no
                // value for it.
                record.ProfileCompatibility = 0b11000000;
            }
            // Each set is added only when it decoded to at least one byte, so the record can end
            // up with just an SPS, just a PPS, or neither.
            if (sps != null && sps.Length > 0) {
                record.AddSps(sps);
            }
            if (pps != null && pps.Length > 0) {
                record.AddPps(pps);
            }
            return record;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindStartCode(MediaBuffer<byte> buffer, byte code)
        {
            // The loop stops three bytes before Offset + Count so that reading i + 3 stays inside the
            // buffer. For the bytes 00 00 01 B0 at index 0 with code 0xB0, the result is 3. If
            // nothing matches, the result is -1.
            for (int i = buffer.Buffer.Offset; i < buffer.Buffer.Offset + buffer.Buffer.Count - 3; ++i) {
                // The match is the three-byte prefix 00 00 01 followed by the requested code.
                // Scanning runs from Offset, and the first match wins.
                if (buffer.Buffer.Array[i] == 0 && buffer.Buffer.Array[i + 1] == 0 
                    && buffer.Buffer.Array[i + 2] == 1 && buffer.Buffer.Array[i + 3]==code) {
                    // The result is the array index of the code byte itself, so the caller's +1
                    // reaches the first byte after the code.
                    return i + 3;
                }
            }
            // -1 is also returned when the buffer holds fewer than four bytes, because the loop
            // then never runs.
            return -1;
        }
    }
}
