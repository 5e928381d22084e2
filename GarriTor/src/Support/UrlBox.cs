/*
 * Reads and writes a box whose whole payload is a zero-terminated UTF-8 URL.
 */
namespace Support
{
    internal sealed class UrlBox : GarriTor.MP4Toolkit.Box
    {
        public string Url;

        public UrlBox(GarriTor.MP4Toolkit.Box box)
            : base(box)
        {
            ReadDebugData();
            // The payload size, meaning the box size minus its header, is passed as the length
            // limit for the string read.
            Url = reader.ReadZeroTerminatedUTF8Safe((int)SizeWithoutHeader);
            VerifyDebugData();
        }

        public override GarriTor.MP4Toolkit.MP4StreamWriter WriteBox(GarriTor.MP4Toolkit.MP4StreamWriter hostWriter)
        {
            var inner = new GarriTor.MP4Toolkit.MP4StreamWriter();
            // The terminator is written too, matching what the constructor reads.
            inner.WriteStringUTF8ZeroTerminated(Url);
            (inner as GarriTor.MP4Toolkit.MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteBox((GarriTor.MP4Toolkit.MP4StreamWriter)inner);
        }
    }
}
