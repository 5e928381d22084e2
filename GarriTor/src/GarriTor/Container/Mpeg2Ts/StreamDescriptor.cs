/*
 * Holds one elementary stream from a program map entry: its type, its PID and its raw ES info
 * bytes, plus PES packet and frame lists that start empty.
 */
using System.Collections.Generic;

namespace GarriTor.Container.Mpeg2Ts
{
  public class StreamDescriptor
  {
    public TsStreamType StreamType { get; set; }

    public long ElementaryPid { get; set; }

    public byte[] ElementaryInfo { get; set; }

    public List<PesPacket> PesPackets = null;

    public List<OffsetBuffer<byte>> ReadyFrames = null;

    public StreamDescriptor()
    {
      PesPackets = new List<PesPacket>();
      ReadyFrames = new List<OffsetBuffer<byte>>();
    }
  }
}
