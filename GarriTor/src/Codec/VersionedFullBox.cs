/*
 * Full box that reads one unsigned 32-bit Version from the box data after the base constructor has
 * run.
 */
using System;
using GarriTor.MP4Toolkit;

namespace Codec {
  internal sealed class VersionedFullBox : FullBox {
    public uint Version;

    public VersionedFullBox(Box box)
      : base(box) {
      Version = cia.ReadUint();
    }

    internal sealed class StreamHolder {
      internal BitStreamReader Stream;
    }
  }
}
