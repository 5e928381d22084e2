/*
 * Box whose body is one zero-terminated UTF-8 string. It is read within the body size and written
 * back with its terminator.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class StringBox : Box
    {
        public string Value;

        public StringBox(Box a) : base(a)
        {
            ReadDebugData();

            Value = cia.ReadZeroTerminatedUTF8Safe((int)SizeWithoutHeader);

            VerifyDebugData();
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter a)
        {
            var b = new MP4StreamWriter();
            // The value is stored with a zero terminator, so it reads back the same way.
            b.WriteStringUTF8ZeroTerminated(Value);
            b.ReadFrom(a);
            return base.WriteBox(b);
        }
    }
}
