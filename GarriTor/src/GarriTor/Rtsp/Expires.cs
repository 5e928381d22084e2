/*
 * Represents the Expires header as a DateTime. Parsing tries the standard .NET date parser first
 * and then a time-zone-aware helper, falling back to the current time on failure.
 */
using System;
using GarriTor;
using GarriTor.Helpers;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Summary description for Expires.
    /// </summary>
    public class Expires : BaseHeader
    {
        public Expires()
        {
            this.HeaderType = GarriTor.Rtsp.HeaderType.Expires;
        }

        // Expires = "Expires" ":" HTTP-date
        private DateTime httpTime;
        public DateTime HttpTime
        {
            get { return this.httpTime; }
            set { this.httpTime = value; }
        }

        public override string ToString()
        {            
            // The HTTP date, like Date.
            return string.Format("Expires: {0:r}{1}", this.HttpTime.ToUniversalTime(), ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            int index = 0;
            string httpTimeString = ParserHelper.NextStringByToken(line, ref index, ParserHelper.CarriageReturn);

            // TryParse writes straight into the field. On failure that value is then replaced,
            // either by the helper's result or by the current UTC time.
            if (!DateTime.TryParse(httpTimeString, out this.httpTime))
            {
                try
                {
                    this.HttpTime = DateTimeWithTimeZone.ConvertWithTimezone(httpTimeString);                    
                    return true;
                }
                catch
                {
                    this.HttpTime = DateTime.UtcNow;
                    return false;
                }
            }
            else
            {
                return true;
            }            
        }
    }
}
