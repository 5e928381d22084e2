/*
 * Base of all headers: Parse is required, and the default ToString writes nothing.
 */
namespace GarriTor.Rtsp
{
    public abstract class BaseHeader
    {
        public abstract bool Parse(string line);
        public HeaderType HeaderType { get; set; }
        public override string ToString()
        {
            return "";
        }
    }
}
