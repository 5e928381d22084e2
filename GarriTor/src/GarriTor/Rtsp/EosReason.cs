/*
 * Represents the Eos-Reason header, keeping its value as plain text up to the carriage return.
 */
using GarriTor;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Summary description for EosReason.
    /// </summary>
    public class EosReason : BaseHeader
    {
        public EosReason()
        {
            this.HeaderType = GarriTor.Rtsp.HeaderType.EosReason;
        }

        // Eos-Reason= "Eos-Reason" ":" eos-reason
        // eos-reason = "client_eos" | "server_eos" | "teardown"
        string eosReason;
        public string Content
        {
            get { return this.eosReason; }
            set { this.eosReason = value; }
        }

        public override string ToString()
        {
            return "Eos-Reason: " + Content + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            // Any value is accepted unchecked, and Parse always returns true.
            int index = 0;
            this.Content = ParserHelper.NextStringByToken(line, ref index, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
