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
            // The F format uses the current culture, so the decimal separator may differ from the
            // invariant one that Parse expects.
            return string.Format("Timestamp: {0:F};{1:F}{2}", Time, Delay, ParserHelper.CarriageReturnLineFeed);
        }

        public override bool Parse(string line)
        {
            int pos = 0;
            // The time is the text before the "Timestamp: " token, and the delay is whatever
            // follows, up to the carriage return.
            string retVal = ParserHelper.NextStringByToken(line, ref pos, "Timestamp: ");
            if (string.IsNullOrEmpty(retVal))
            {
                return false;
            }
            Time = double.Parse(retVal, System.Globalization.CultureInfo.InvariantCulture);

            retVal = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            if (string.IsNullOrEmpty(retVal))
            {
                // A missing delay is still a success, and Delay keeps its earlier value.
                return true;
            }
            // Malformed numbers throw here instead of making Parse return false.
            Delay = double.Parse(retVal, System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }
    }
}
