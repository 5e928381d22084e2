using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace GarriTor.Tests.Engines
{
    // Codec.BitStreamReader reads EBML (Matroska/WebM) numbers: element ids, sizes and lacing deltas.
    public class EbmlReaderTests
    {
        static object Reader(params byte[] bytes) =>
            Activator.CreateInstance(Assembly.Load("GarriTor.Engines").GetType("Codec.BitStreamReader", true),
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { new BinaryReader(new MemoryStream(bytes)) }, null);

        static long Call(object reader, string method, params object[] args) =>
            (long)reader.GetType().GetMethod(method).Invoke(reader, args);

        [Fact]
        public void ReadsAnEbmlHeaderIdAndItsSize()
        {
            // The EBML header element: id 1A 45 DF A3, then the size 0x9F as a one-byte varint (31).
            object reader = Reader(0x1A, 0x45, 0xDF, 0xA3, 0x9F);
            Assert.Equal(0x1A45DFA3L, Call(reader, "ReadFixedBits", 4));
            Assert.Equal(31L, Call(reader, "ReadExpandableLength"));
        }

        [Fact]
        public void VarintLengthComesFromTheLeadingZeros()
        {
            Assert.Equal(291L, Call(Reader(0x41, 0x23), "ReadExpandableLength"));
            Assert.Equal(0x123456L, Call(Reader(0x10, 0x12, 0x34, 0x56), "ReadExpandableLength"));
        }

        [Fact]
        public void SignedVarintsAreBiasedByHalfTheirRange()
        {
            Assert.Equal(-63L, Call(Reader(0x80), "ReadSignedLength"));
            Assert.Equal(0L, Call(Reader(0xBF), "ReadSignedLength"));
            Assert.Equal(1L, Call(Reader(0x60, 0x00), "ReadSignedLength"));
        }

        [Fact]
        public void FloatsAreFourOrEightBigEndianBytesAndOtherSizesThrow()
        {
            // An EBML Duration of 1000.0 as a float and as a double.
            object single = Reader(0x44, 0x7A, 0x00, 0x00);
            Assert.Equal(1000.0, (double)single.GetType().GetMethod("ReadFloatOfSize").Invoke(single, new object[] { 4L }));
            object reader = Reader(0x40, 0x8F, 0x40, 0, 0, 0, 0, 0);
            Assert.Equal(1000.0, (double)reader.GetType().GetMethod("ReadFloatOfSize").Invoke(reader, new object[] { 8L }));
            // The message is a hidden string: it stays an opaque token.
            var error = Assert.Throws<TargetInvocationException>(() => reader.GetType().GetMethod("ReadFloatOfSize").Invoke(reader, new object[] { 3L }));
            Assert.Equal("#920999876", error.InnerException.Message);
        }
    }
}
