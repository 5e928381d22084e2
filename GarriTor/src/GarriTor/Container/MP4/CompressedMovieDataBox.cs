/*
 * Inflates a zlib-compressed movie body and swaps the box's reader for one over the inflated
 * bytes, so later reading of this box sees plain movie data. The constructor reads the declared
 * uncompressed size and pulls the rest of the box into memory. It then passes those bytes to
 * decompressFile, which treats the declared size as an upper bound on the output.
 */
using System.IO;
using GarriTor.Container.Compression.Libs.zlib;


namespace GarriTor.Container.MP4
{
    public class CompressedMovieDataBox : Box
    {
        public uint UncompressedSize;

        public CompressedMovieDataBox(Box box)
            : base(box)
        {
            // The first four bytes give the inflated size. It becomes the box's content size and
            // also caps the output.
            UncompressedSize = streamReader.ReadUnsignedInt32();
            var buffer = streamReader.ReadByteBuffer((int) BytesLeftInBox);
            // Content size now describes the inflated data. The local offset restarts at zero
            // because reading continues in a new stream.
            SizeExcludingHeader = UncompressedSize;
            localReaderOffset = 0;
            var result = decompressFile(buffer);
            // From here on, the box reads from the inflated bytes instead of the file stream.
            streamReader = new MP4StreamReader(new MemoryStream(result));
        }

        private void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[2000];
            int len;
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                System.Diagnostics.Trace.WriteLine("LEN = " + len);
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }

        private byte[] decompressFile(byte[] inputBuffer)
        {
            var memStream = new MemoryStream();
            var decompressor = new ZOutputStream(memStream);
            var inMemoryCopy = new MemoryStream(inputBuffer);
            try
            {
                var buffer = new byte[2000];
                int len;
                while ((len = inMemoryCopy.Read(buffer, 0, 2000)) > 0)
                {
                    decompressor.Write(buffer, 0, len);
                    // The size is checked after each 2000-byte chunk, so inflation stops early
                    // once output passes the declared size; e.g. a declared size of 1000 fails as
                    // soon as 1001 bytes come out.
                    if (memStream.Length > UncompressedSize)
                    {
                        throw new InvalidDataException("Compressed movie data exceeds its declared uncompressed size");
                    }
                }
                // Flushing can emit the last inflated bytes, so the size is checked again
                // afterwards.
                decompressor.Flush();
                if (memStream.Length > UncompressedSize)
                {
                    throw new InvalidDataException("Compressed movie data exceeds its declared uncompressed size");
                }
            }
            finally
            {
                decompressor.Close();
                memStream.Close();
                inMemoryCopy.Close();
            }
            return memStream.GetBuffer();
        }
    }
}
