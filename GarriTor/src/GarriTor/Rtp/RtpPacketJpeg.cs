/*
 * Wraps a generic RTP packet as JPEG, parsing the main JPEG header from its data at construction
 * and adding those eight bytes to HeaderSize.
 */
namespace GarriTor.Rtp
{
  public class RtpPacketJpeg : RtpPacket
  {
    internal RtpJpegMainHeader MainJpegHeader;

    public RtpPacketJpeg(RtpPacket packet)
      : base(packet)
    {
      // Must exist before ParseData runs, since parsing writes into it.
      this.MainJpegHeader = new RtpJpegMainHeader();
      this.ParseData();
    }

    public override uint HeaderSize
    {
      get
      {
        uint size = base.HeaderSize;
        size += 8; // main jpeg header

        return size;
      }
    }

    protected override void ParseData()
    {
      this.MainJpegHeader.Parse(this.DataPointer);
    }

    public override string ToString()
    {
      return string.Format("{0} {1}", base.ToString(), this.MainJpegHeader);
    }
  }
}
