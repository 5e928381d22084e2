/*
 * Reads big-endian integers, variable-length values, raw bytes and floats from a BinaryReader kept
 * in a shared state object. The variable-length readers take their length from the highest set bit
 * of the first byte. They then fold each following byte in with a shift by 8 and an add. ReadByte
 * and ReadBytes also advance a running count that BitPosition returns; the other reads leave that
 * count unchanged.
 */
using GarriTor.MP4Toolkit;
using GarriTor.Network;
using System;
using System.IO;
using System.Security;

namespace Codec
{
  internal sealed partial class BitReader
  {
    /// <summary>
    /// Indexed by encoded length minus one; each entry is 2^(7n-1)-1 for n bytes, e.g. 63 for one
    /// byte and 8191 for two.
    /// </summary>
    private readonly long[] signedOffsets;
    private ႠႥ.Ⴍ state;

    /// <summary>
    /// Works on the stream that GetBaseStream yields for the stored reader; setting it leaves the
    /// BitPosition count unchanged.
    /// </summary>
    public long Position
    {
      get
      {
        return BufferedStreamLoader.GetBaseStream<BinaryReader>(this.state.Ⴐ, '͎', '̆').Position;
      }
      set
      {
        BufferedStreamLoader.GetBaseStream<BinaryReader>(this.state.Ⴐ, 'ǟ', 'Ɨ').Position = value;
      }
    }

    public long Length
    {
      get
      {
        return BufferedStreamLoader.GetBaseStream<BinaryReader>(this.state.Ⴐ, '˧', 'ʯ').Length;
      }
    }

    public BitReader(BinaryReader reader)
    {
      this.state = new ႠႥ.Ⴍ();
      this.signedOffsets = new long[8]
      {
        63L,
        8191L,
        1048575L,
        134217727L,
        17179869183L,
        2199023255551L,
        281474976710655L,
        36028797018963967L
      };
      this.state.Ⴐ = reader;
    }

    public byte ReadByte()
    {
      // The count behind BitPosition goes up by one before the read.
      long count = this.state.ek + 1L;
      this.state.ek = count;
      return UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 813, 840);
    }

    public byte[] ReadBytes(long count)
    {
      // The count grows by count before the read, and count is narrowed to int for the read
      // itself.
      long total = this.state.ek + count;
      this.state.ek = total;
      return SpectrumDecoder.ReadBlock<BinaryReader>(this.state.Ⴐ, (int) count, 710, 722);
    }

    public long BitPosition()
    {
      return this.state.ek;
    }

    public long ReadBits(int count)
    {
      long value = 0L;
      // Folds count bytes big-endian through ReadByte: bytes 0x01, 0x02 give 258; count 0 gives 0;
      // beyond 8 bytes the earliest bytes are shifted out of the long.
      for (int index = 0; index < count; ++index)
      {
        if (index > 0)
          value <<= 8;
        value += this.ReadByte();
      }
      return value;
    }

    public long ReadBitsLong(long count)
    {
      long value = 0L;
      for (long index = 0L; index < count; ++index)
      {
        if (index > 0L)
          value <<= 8;
        value += this.ReadByte();
      }
      return value;
    }

    public long ReadExpGolomb()
    {
      byte current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 456, 429);
      byte mask = 128;
      int length = 1;
      // Stops at the first set bit from the top, e.g. 0x42 stops at mask 64 with length 2; a zero
      // byte runs mask to 0 and length to 9.
      while (mask != 0 && (current & mask) != mask)
      {
        ++length;
        mask >>= 1;
      }
      // Clears the marker bit: 0x42 - 0x40 = 2, and one more byte 0x05 gives 2*256+5 = 517. These
      // reads bypass ReadByte, so BitPosition does not move.
      long value = current - mask;
      for (int index = 1; index < length; ++index)
      {
        current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 208, 181);
        value <<= 8;
        value += current;
      }
      return value;
    }

    public long ReadSignedExpGolomb()
    {
      byte current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 601, 572);
      byte mask = 128;
      int length = 1;
      while (mask != 0 && (current & mask) != mask)
      {
        ++length;
        mask >>= 1;
      }
      long value = current - mask;
      for (int index = 1; index < length; ++index)
      {
        current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 96, 5);
        value <<= 8;
        value += current;
      }
      // A one-byte raw value 0 becomes -63 and 126 becomes 63; length 9 uses the last entry.
      return value - this.signedOffsets[Math.Min(length - 1, this.signedOffsets.Length - 1)];
    }

    public long ReadFixedBits(int count)
    {
      long value = 0L;
      // Same big-endian fold as ReadBits but outside ReadByte, so the count is not advanced.
      for (int index = 0; index < count; ++index)
      {
        byte current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 407, 498);
        value <<= 8;
        value += current;
      }
      return value;
    }

    public long ReadFixedWidthBits(int count)
    {
      long value = 0L;
      for (int index = 0; index < count; ++index)
      {
        byte current = UdpNetworkClient.Ⴀ<BinaryReader>(this.state.Ⴐ, 167, 194);
        value <<= 8;
        value += current;
      }
      return value;
    }

    public double ReadFloatValue(long size)
    {
      // Only 4 or 8 bytes are accepted; other sizes throw before anything is read.
      if (size != 4L && size != 8L)
        throw new Exception(PositionedReader.DecodeString(3, '\x0002', 745510412));
      // Goes through ReadBytes, so the count advances by size.
      byte[] data = this.ReadBytes(size);
      ႣႠ<Array>(data, 143, '\u0083');
      if (size == 4L)
        return HintPayloadID.Ⴄ(data, 0, 3, 59);
      return BitConverter.ToDouble(data, 0);
    }

    public byte[] ReadLengthPrefixedBytes()
    {
      byte first = this.ReadByte();
      byte mask = 128;
      int length = 1;
      while (mask != 0 && (first & mask) != mask)
      {
        ++length;
        mask >>= 1;
      }
      // Returns the marker byte and its trailing bytes unchanged, e.g. first byte 0x20 yields a
      // three-byte array; a zero first byte yields nine bytes.
      byte[] data = new byte[length];
      data[0] = first;
      for (int index = 1; index < length; ++index)
        data[index] = this.ReadByte();
      return data;
    }

    public long GetPositionDelta(long offset)
    {
      // Negative when offset lies beyond the current stream position.
      return this.Position - offset;
    }

    [SecuritySafeCritical]
    internal static Guid CreateGuid(int seed, short key)
    {
      if ((key ^ seed) - 36 == 0)
        return Guid.NewGuid();
      return new Guid();
    }
  }
}
