/*
 * Represents the RTSP Date header. It parses the header's HTTP date into a DateTime and writes it
 * back in RFC 1123 form in GMT.
 */
using System;
using GarriTor;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Summary description for Date.
    /// </summary>
    public class Date : BaseHeader
    {
        public Date()
        {
            this.HeaderType = GarriTor.Rtsp.HeaderType.Date;
        }

        // Date  = "Date" ":" HTTP-date
        private DateTime httpTime;
        public DateTime HttpTime
        {
            get { return this.httpTime; }
            set { this.httpTime = value; }
        }

        public override string ToString()
        {            
            // RFC 2326 3.7: the HTTP date (RFC 1123), in GMT.
            return string.Format("Date: {0:r}{1}", this.HttpTime.ToUniversalTime(), ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            int index = 0;
            // Only the text before the first carriage return is parsed.
            string httpTimeString = ParserHelper.NextStringByToken(line, ref index, ParserHelper.CarriageReturn);

            try
            {
                this.HttpTime = DateTime.Parse(httpTimeString);
            }
            catch
            {
                // On a failed parse the current UTC time is stored and false is returned, so the
                // value is never left unset.
                this.HttpTime = DateTime.UtcNow;
                return false;
            }

            return true;
        }
    }
}
