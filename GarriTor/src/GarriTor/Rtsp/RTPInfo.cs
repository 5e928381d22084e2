using System;
using System.Collections.Generic;
using System.Text;

namespace GarriTor.Rtsp
{
    public class RTPInfoStreamURL
    {
        URL url;
        uint sequence;
        BaseMessage.TrackState rtpTime;

        public URL Url
        {
            get { return url; }
            set { url = value; }
        }

        public uint Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        public int RtpTime
        {
            get { return rtpTime.uintTime; }
            set { rtpTime.uintTime = value; }
        }

        public virtual bool Parse(string line)
        {
            string uristring = ParserHelper.FindKeyValue(line, "url") as string;
            string sequence = ParserHelper.FindKeyValue(line, "seq") as string;
            string rtptime = ParserHelper.FindKeyValue(line, "rtptime") as string;

            if (string.IsNullOrEmpty(uristring))
                return false;

            Url = new URL(uristring);

            if (string.IsNullOrEmpty(sequence))
                return false;

            Sequence = uint.Parse(sequence);

            if (string.IsNullOrEmpty(rtptime))
                return false;

            RtpTime = (int)uint.Parse(rtptime as string);

            return true;
        }

        public override string ToString()
        {
            return string.Format("url={0};seq={1};rtptime={2}", Url, Sequence, RtpTime);
        }
    }
    public class RTPInfo : BaseHeader
    {
        List<RTPInfoStreamURL> tracks;

        public RTPInfo() : base()
        {
            HeaderType = HeaderTypes.RTPINFO;
            Tracks = new List<RTPInfoStreamURL>();
        }

        public List<RTPInfoStreamURL> Tracks
        {
            get { return tracks; }
            set { tracks = value; }
        }

        ~RTPInfo() { }

        public override string ToString()
        {
            StringBuilder retval = new StringBuilder();

            bool first = true;

            retval.AppendFormat("{0}{1}", HeaderType, ParserHelper.SepColonSp);

            if (Tracks.Count != 0)
            {
                foreach (RTPInfoStreamURL stream in Tracks)
                {
                    if (!first)
                        retval.Append(",");

                    first = false;

                    retval.Append(stream);
                }

                retval.Append(ParserHelper.CarriageReturnLineFeed);
            }
            else
            {
                return ParserHelper.EmptyString;
            }

            return retval.ToString();
        }

        public override bool Parse(string line)
        {
            var streams = line.Split(new char[] { ',' });

            for (int ix = 0; ix < streams.Length; ix++)
            {
                var stream = streams[ix];

                var rtpInfoStreamURL = new RTPInfoStreamURL();

                bool retval = rtpInfoStreamURL.Parse(stream);

                if (!retval)
                    return false;

                Tracks.Add(rtpInfoStreamURL);
            }

            return true;
        }

        public RTPInfoStreamURL FindTrack(URL streamURL)
        {
            foreach(var track in Tracks)
            {
                if (streamURL.ToString() == track.Url.ToString())
                {
                    return track as RTPInfoStreamURL;
                }
            }

            return null;
        }
    }
}
