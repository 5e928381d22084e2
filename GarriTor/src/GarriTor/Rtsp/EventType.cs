using System;
using GarriTor;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// Summary description for EventType.
    /// </summary>
    public class EventType : BaseHeader
    {
        public EventType()
        {
            this.HeaderType = GarriTor.Rtsp.HeaderType.EventType;
        }

        // Event-Type   = "Event-Type" ":" event-type
        // event-type   = "accesslog" | "recordlog" | "recordhistory"
        // event-type is more generic than the three values specified by 3GPP
        string eventType;
        public string Content
        {
            get { return this.eventType; }
            set { this.eventType = value; }
        }

        public override string ToString()
        {
            return "Event-Type: " + Content + ParserHelper.CarriageReturnLineFeed;
        }

        public override bool Parse(string line)
        {
            int index = 0;
            // Any text is accepted, so values other than the three listed pass through unchanged.
            // Parsing never reports failure.
            this.Content = ParserHelper.NextStringByToken(line, ref index, ParserHelper.CarriageReturn);
            return true;
        }
    }
}
