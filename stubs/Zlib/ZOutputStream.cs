// Stand-in for the zlib port's ZOutputStream (GarriTor.Container.Compression.Libs.zlib), of which only Adler32 is in
// the tree. Used as an inflater: compressed zlib data written to it comes out decompressed in the wrapped stream.
// It collects the written bytes and inflates them with System.IO.Compression.DeflateStream on Flush or Close.
using System;
using System.IO;
using System.IO.Compression;

namespace GarriTor.Container.Compression.Libs.zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly MemoryStream input = new MemoryStream();
        private long inflated;

        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            input.Write(buffer, offset, count);
        }

        /// <summary>Inflates what was written since the last flush; the 2-byte zlib header is skipped.</summary>
        public override void Flush()
        {
            if (input.Length <= 2 + inflated)
                return;
            var data = input.ToArray();
            using (var deflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                deflate.CopyTo(output);
            inflated = input.Length;
            output.Flush();
        }

        public override void Close()
        {
            Flush();
            base.Close();
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => input.Length;
        public override long Position { get => input.Length; set => throw new NotSupportedException(); }
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
