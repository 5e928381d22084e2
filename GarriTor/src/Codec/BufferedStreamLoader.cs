/*
 * Reads an element's header, then reads a block of payload bytes from a BitReader into a buffer; a
 * static helper returns a BinaryReader's underlying stream only when two key characters meet a
 * condition.
 */
using System.IO;

namespace Codec
{
    internal sealed class BufferedStreamLoader : Element
    {
        private ReaderContext.ByteBuffer buffer;

        public BufferedStreamLoader(InstanceFactory factory)
        {
            Header = factory;
        }


        public override ParseResult Read(BitReader reader)
        {
            ReadHeader(reader);
            // Runs after ReadHeader, so the header is consumed before the payload bytes are read.
            this.buffer.Data = reader.ReadBytes(base.Length) as byte[];
            return ParseResult.Completed;
        }

        [System.Security.SecuritySafeCritical]
        internal static Stream GetBaseStream<T>(T reader, char key1, char key2)
            where T: System.IO.BinaryReader
        {
            Stream result = null;
            int n = 0;
            // n++ yields zero here, so the switch value is just (key1 ^ key2) - 'H'; only zero
            // returns the base stream, and any other keys give null.
            switch (((key1 ^ key2) - 'H') ^ n++)
            {
                case 0:
                    result = reader.BaseStream;
                    break;
            }
            return result;
        }
    }
}
