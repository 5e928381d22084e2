/*
 * Models the RTSP RTP-Info header. RtpInfo.Parse splits the header value at commas and passes each
 * entry to RtpInfoStreamUrl.Parse, which needs url, seq and rtptime values. The first failing
 * entry stops parsing with false, and entries added before it stay in Tracks. ToString joins the
 * entries again with commas, and FindTrack picks the entry for a stream URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
namespace GarriTor.Rtsp
{
    public class RtpInfoStreamUrl
    {
        public Url Url
        {
            get;
            set;
        }

        public uint Sequence
        {
            get;
            set;
        }

        public int RtpTime
        {
            get;
            set;
        }

        // Set when rtptime was read in its signed form, which ToString then writes back as read.
        private bool signedRtpTime;

        public virtual bool Parse(string line)
        {
            // Each value ends at the next ';' of the entry.
            int urlAt = 0, seqAt = 0, rtpTimeAt = 0;
            // Each search has its own cursor that starts at 0, so the three keys can appear in any
            // order within the entry.
            string sUrl = ParserHelper.FindKeyValue(line, ref urlAt, ParserHelper.FindToken(Token.URL), ParserHelper.SemiColon);
            string sSequence = ParserHelper.FindKeyValue(line, ref seqAt, ParserHelper.FindToken(Token.SEQ), ParserHelper.SemiColon);
            string sRtpTime = ParserHelper.FindKeyValue(line, ref rtpTimeAt, ParserHelper.FindToken(Token.RTPTIME), ParserHelper.SemiColon);

            if (string.IsNullOrEmpty(sUrl))
            {
                return false;
            }

            // Url is assigned before seq and rtptime are checked, so an entry that fails later
            // still keeps its Url.
            Url = new Url(sUrl);

            if (string.IsNullOrEmpty(sSequence))
            {
                return false;
            }

            // uint.Parse throws on a negative or non-numeric seq instead of making Parse return
            // false.
            Sequence = uint.Parse(sSequence);

            if (string.IsNullOrEmpty(sRtpTime))
            {
                return false;
            }

            // Text containing this token is read as a long and marked signed. The cast to int
            // keeps only the low 32 bits.
            if (sRtpTime.Contains(ParserHelper.FindToken(Token.RTPMEASURE_MAX)))
            {
                RtpTime = (int)long.Parse(sRtpTime);
                signedRtpTime = true;
            }
            else
            {
                ulong time;
                // An unsigned value above int.MaxValue wraps when cast, e.g. 3000000000 is stored
                // as -1294967296. If TryParse fails, RtpTime stays 0 and Parse still returns true.
                if (ulong.TryParse(sRtpTime, out time))
                {
                    RtpTime = (int)time;
                }
            }

            return true;
        }

        public override string ToString()
        {
            // In the unsigned case, casting through uint restores the unsigned text, e.g.
            // -1294967296 is written back as 3000000000.
            return string.Format("url={0};seq={1};rtptime={2}", Url, Sequence, signedRtpTime ? RtpTime : unchecked((long)(uint)RtpTime));
        }
    }

    public class RtpInfo : BaseHeader
    {
        public List<RtpInfoStreamUrl> Tracks
        {
            get;
            set;
        }

        public RtpInfo()
        {
            HeaderType = HeaderType.RtpInfo;
            Tracks = new List<RtpInfoStreamUrl>();
        }

        public RtpInfo(RtpInfoStreamUrl sUrl)
            : this()
        {
            Tracks.Add(sUrl);
        }

        public override string ToString()
        {
            bool first = true;

            // With no tracks, nothing is written, not even the header name.
            if (Tracks.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ParserHelper.FindToken(Token.RTP_INFO));
                foreach (RtpInfoStreamUrl url in Tracks)
                {
                    // The flag puts a comma only between entries, never before the first one.
                    if (!first)
                    {
                        sb.Append(',');
                    }

                    first = false;
                    sb.Append(url);
                }
                sb.Append(ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }

            return "";
        }

        public override bool Parse(string line)
        {
            string[] pContent = line.Split(new char[] { ',' });
            foreach (string content in pContent)
            {
                RtpInfoStreamUrl sUrl = new RtpInfoStreamUrl();
                if (!sUrl.Parse(content))
                {
                    return false;
                }

                Tracks.Add(sUrl);
            }

            return true;
        }

        public RtpInfoStreamUrl FindTrack(Url streamUrl)
        {
            foreach (RtpInfoStreamUrl track in Tracks)
            {
                if (streamUrl.ToString().Contains(track.Url.ToString()))
                {
                    return track;
                }
            }

            return null;
        }
    }
}
