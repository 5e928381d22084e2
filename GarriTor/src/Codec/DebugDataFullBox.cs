/*
 * Keeps a full box's body as one opaque byte array; WriteBox puts Data into a fresh writer first,
 * then takes in the caller's writer and hands it to the base class.
 */
using GarriTor.MP4Toolkit;

namespace Codec
{
    internal sealed class DebugDataFullBox : FullBox
    {
        public byte[] Data;
        public DebugDataFullBox(Box contents)
          : base(contents)
        {
            ReadDebugData();
            Data = this.clt.ReadBuffer(this.Ⴓ);
            VerifyDebugData();
        }
        public override MP4StreamWriter WriteBox(MP4StreamWriter writer)
        {
            MP4StreamWriter writer2 = new MP4StreamWriter();

            if (this.Data != null)
            {
                writer2.WriteBuffer(this.Data);
            }
            writer2.ReadFrom(writer);

            return base.WriteBox(writer2);
        }
    }
}
