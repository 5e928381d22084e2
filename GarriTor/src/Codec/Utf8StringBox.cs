/*
 * Holds a box body as one zero-terminated UTF-8 string: reading is bounded by SizeWithoutHeader,
 * and WriteBox writes Text with its terminator ahead of the caller's writer contents.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class Utf8StringBox : Box
    {
        public string Text;
        public Utf8StringBox(Box contents)
          : base(contents)
        {
            ReadDebugData();
            Text = clt.ReadZeroTerminatedUTF8Safe((int)SizeWithoutHeader);
            VerifyDebugData();
        }
        public override MP4StreamWriter WriteBox(MP4StreamWriter writer)
        {
            MP4StreamWriter writer2 = new MP4StreamWriter();

            writer2.WriteStringUTF8ZeroTerminated(this.Text);
            writer2.ReadFrom(writer);
            return base.WriteBox(writer2);
        }
    }
}
