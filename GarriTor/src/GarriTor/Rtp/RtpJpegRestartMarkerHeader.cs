/*
 * Reads a JPEG restart marker header: a 16-bit restart interval, then F and L from the two top
 * bits, then a 14-bit restart count.
 */
namespace GarriTor.Rtp
{
  using GarriTor.Helpers;

  public class RtpJpegRestartMarkerHeader
  {
    public int RestartInterval { get; set; }

    public bool F { get; set; }

    public bool L { get; set; }

    public int RestartCount { get; set; }

    public void Parse(OffsetBuffer<byte> buffer)
    {
      this.RestartInterval = buffer.ReadShort();
      int value = (int)buffer.ReadByte();
      this.F = (value & 0x80) != 0;
      this.L = (value & 0x40) != 0;
      value = value & ~0x80 & ~0x40;
      this.RestartCount = (value << 8) | buffer.ReadByte();
    }
  }
}
