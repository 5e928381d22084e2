/*
 * Holds a compressed movie box. The data child reads a 32-bit declared size and takes the rest of
 * its payload as zlib-compressed bytes. It inflates them and swaps its reader for a memory stream
 * over the result, so later reading sees the uncompressed movie structure. Inflation fails with
 * InvalidDataException once the output grows past the declared size.
 */
using System.IO;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// This box may provide the Movie Box 'moov' in a compressed form
    /// include 'dcom', 'cmvd'
    /// </summary>
    public class CompressedMovieBox : Box
    {
        public CompressedMovieBox(Box box)
            : base(box)
        {

        }
    }

    public class CompressedMovieDataBox : Box
    {
        public uint UncompressedSize;

        public CompressedMovieDataBox(Box box)
            : base(box)
        {
            // The first four bytes are the declared inflated length, which both sizes the box
            // afterwards and caps how much inflation may produce.
            UncompressedSize = reader.ReadUint();
            byte[] Data = reader.ReadBuffer(BytesRemaining);

            #region Decompress
            // Size and start offset are reset to describe the new in-memory stream, which begins
            // at position 0, instead of the bytes in the file.
            SizeWithoutHeader = UncompressedSize;
            streamStartOffset = 0;
            byte[] DecompressedData = DecompressData(Data);
            reader = new MP4StreamReader(new MemoryStream(DecompressedData));
            #endregion Compress
        }

        #region Compression
        void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[2000];
            int len;
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }

        /// <summary>
        /// sink is the stream that output writes into, checked after each chunk (with 100 declared,
        /// it stops once 101 inflated bytes exist) and once more after Flush, which can still emit
        /// bytes.
        /// </summary>
        private void CopyStream(Stream input, Stream output, Stream sink, long limit)
        {
            byte[] buffer = new byte[2000];
            int len;
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, len);
                if (sink.Length > limit)
                    throw new InvalidDataException("compressed movie data exceeds its declared uncompressed size");
            }
            output.Flush();
            if (sink.Length > limit)
                throw new InvalidDataException("compressed movie data exceeds its declared uncompressed size");
        }

        byte[] DecompressData(byte[] DataToDeCompress)
        {
            MemoryStream ms = new MemoryStream();
            // Writing compressed bytes into this stream inflates them into ms.
            GarriTor.Container.Compression.Libs.zlib.ZOutputStream outZStream = new GarriTor.Container.Compression.Libs.zlib.ZOutputStream(ms);
            MemoryStream ms1 = new MemoryStream(DataToDeCompress);

            try
            {
                CopyStream(ms1, outZStream, ms, UncompressedSize);
            }
            finally
            {
                outZStream.Close();
                ms.Close();
                ms1.Close();
            }
            return ms.GetBuffer();
        }
        #endregion Compression
    }
}
