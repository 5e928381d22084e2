/*
 * Splits a byte buffer into separate units at each start code, meaning a run of at least two zero
 * bytes followed by a one. GetNals scans byte by byte while counting zeros. It copies the bytes
 * between successive start codes into new buffers that keep the input's start and end times. It
 * resets its scan state before and after each call, so one instance can be reused.
 */
namespace GarriTor.Rtp
{
  using System;
  using System.Collections.Generic;

  internal class NalSplitter
  {
    private int offset;
    private int zeroCount;
    private int lastPosition;

    public void Reset()
    {
      this.zeroCount = 0;
      this.offset = 0;
      this.lastPosition = -1;
    }

    public List<MediaBuffer<byte>> GetNals(MediaBuffer<byte> buffer)
    {
      this.Reset();
      var items = new List<MediaBuffer<byte>>();

      while (this.offset < buffer.Buffer.Count)
      {
        byte currentByte = buffer.Buffer[this.offset++];
        if (currentByte == 0)
        {
          this.zeroCount++;
        }
        else
        {
          this.zeroCount = 0;
          continue;
        }

        // The start code is recognised only when the zero run is at least two long and the next
        // byte is one, so runs of three or more zeros also match.
        if (this.offset < buffer.Buffer.Count && buffer.Buffer[this.offset] == 1 && this.zeroCount >= 2)
        {
          this.offset++;

          if (this.lastPosition != -1)
          {
            // Subtracts the zero run and the one byte so the next start code is left out; for
            // example, with lastPosition 3, data at indices 3 to 8, zeros at 9 and 10 and a one at
            // 11, the offset is 12 and the length is 12-3-2-1=6.
            int length = this.offset - this.lastPosition - this.zeroCount - 1;
            byte[] nalData = new byte[length];
            Array.Copy(
              buffer.Buffer.Array,
              buffer.Buffer.Offset + this.lastPosition,
              nalData,
              0,
              length);

            var nal = new MediaBuffer<byte>(nalData, buffer.StartTime, buffer.EndTime);
            items.Add(nal);
          }

          this.lastPosition = this.offset;
          this.zeroCount = 0;
        }
      }

      // The last unit runs to the buffer end, while bytes before the first start code, or a buffer
      // with none, yield nothing.
      if (this.lastPosition != -1)
      {
        int length = this.offset - this.lastPosition;
        byte[] nalData = new byte[length];
        Array.Copy(
          buffer.Buffer.Array,
          buffer.Buffer.Offset + this.lastPosition,
          nalData,
          0,
          length);

        var nal = new MediaBuffer<byte>(nalData, buffer.StartTime, buffer.EndTime);
        items.Add(nal);
      }

      this.Reset();
      return items;
    }
  }
}
