/*
 * Splits a byte buffer into chunks separated by start codes, a run of two or more zero bytes
 * followed by a 1 byte. Each chunk holds the bytes after one start code up to the next, without
 * the code itself, and keeps the input's start and end times. Bytes before the first start code
 * are dropped, and a buffer with no start code yields an empty list. The scan cursor lives in
 * fields and is reset before and after each Split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriTor;
using GarriTor.Rtsp;
namespace Support
{
    internal sealed class BufferSplitter
    {
        private int position;
        public void ResetCursor()
        {
            this.scan.Ⴃ = 0;
            this.position = 0;
            this.scan.Ⴀ = -1;
        }
        public List<MediaBuffer<byte>> Split(MediaBuffer<byte> input)
        {
            int length;
            byte[] data;
            int tailLength;
            ResetCursor();
            List<MediaBuffer<byte>> result = new List<MediaBuffer<byte>>();
            while (this.position < input.Buffer.Count)
            {
                if (input.Buffer[this.position++] == 0)
                {
                    this.scan.Ⴃ++;
                    if (this.position < input.Buffer.Count && input.Buffer[this.position] == 1 && this.scan.Ⴃ >= 2)
                    {
                        this.position++;
                        if (scan.Ⴀ != -1)
                        {
                            // E.g. 00 00 01 AA BB 00 00 01: the chunk starts at 3 and position is
                            // 8 after the second code, so 8 - 3 - 2 - 1 = 2 bytes, AA BB.
                            length = this.position - scan.Ⴀ - scan.Ⴃ - 1;
                            data = new byte[length];
                            Array.Copy(input.Buffer.Array, input.Buffer.Offset + scan.Ⴀ, data, 0, length);
                            MediaBuffer<byte> chunk = new MediaBuffer<byte>(data, input.StartTime, input.EndTime);
                            result.Add(chunk);
                        }
                        scan.Ⴀ = this.position;
                        this.scan.Ⴃ = 0;
                    }
                }
                else
                {
                    this.scan.Ⴃ = 0;
                }
            }
            if (scan.Ⴀ != -1)
            {
                tailLength = this.position - scan.Ⴀ;
                byte[] tail = new byte[tailLength];
                Array.Copy(input.Buffer.Array, input.Buffer.Offset + scan.Ⴀ, tail, 0, tailLength);
                MediaBuffer<byte> lastChunk = new MediaBuffer<byte>(tail, input.StartTime, input.EndTime);
                result.Add(lastChunk);
            }
            ResetCursor();
            return result;
        }
        private ContentTypeDeclaration.ContentTypeInfo scan = new ContentTypeDeclaration.ContentTypeInfo();
    }
}
