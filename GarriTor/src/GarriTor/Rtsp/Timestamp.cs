namespace GarriTor.Rtsp
{
    public class Timestamp : BaseHeader
    {
        public Timestamp( )
            : base( )
        {
            HeaderType = HeaderType.Timestamp;
        }

        public double Time
        {
            get;
            set;
        }

        public double Delay
        {
            get;
            set;
        }

        public override string ToString( )
        {
            // RFC 2326 12.38: the time, then the delay after a space, with the invariant decimal
            // point that Parse expects.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Timestamp: {0:F} {1:F}{2}", Time, Delay, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            int pos = 0;
            double value;
            // The time is the text before the first space, and the delay is whatever follows, up
            // to the carriage return.
            string retVal = ParserHelper.NextStringByToken(line, ref pos, " ");
            if (string.IsNullOrEmpty(retVal) || !double.TryParse(retVal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            Time = value;

            retVal = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            if (string.IsNullOrEmpty(retVal))
            {
                // A missing delay is still a success, and Delay keeps its earlier value.
                return true;
            }
            // A malformed number makes Parse return false.
            if (!double.TryParse(retVal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            Delay = value;
            return true;
        }
    }
}
