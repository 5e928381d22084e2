/*
 * Keeps the RTSP Speed value as raw text, "1.0" until Parse replaces it. Parse strips the line's
 * end characters, then keeps the text before the carriage return. ToString writes it after "Speed:
 * " with CRLF.
 */
namespace GarriTor.Rtsp
{
    public class Speed : BaseHeader
    {
        public Speed()
        {
            HeaderType = HeaderType.Speed;
            // Without this default, ToString on an instance that was never parsed would write an
            // empty value.
            Factor = "1.0";
        }

        public string Factor
        {
            get;
            set;
        }

        public override string ToString()
        {
            return SpeedHeader + Factor + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            var pos = 0;
            string cleaned = ParserHelper.StripStringFromTerminationCharacters(line);
            Factor = ParserHelper.NextStringByToken(cleaned, ref pos, ParserHelper.CarriageReturn);
            return true;
        }
        const string SpeedHeader = "Speed: ";
    }
}
