using System;
using System.Reflection;
using System.Text;
using Xunit;

namespace GarriTor.Tests.Engines
{
    // The engine classes are internal to GarriTor.Engines: the tests reach them by name.
    public class ChecksumTests
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Create(string name) => Activator.CreateInstance(Assembly.Load("GarriTor.Engines").GetType(name, true), true);

        static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

        [Fact]
        public void Adler32MatchesTheKnownVector()
        {
            object adler = Create("Codec.Adler32Checksum");
            byte[] text = Encoding.ASCII.GetBytes("Wikipedia");
            object sum = adler.GetType().GetMethod("Update", Members).Invoke(adler, new object[] { 1L, text, 0, text.Length });
            Assert.Equal(0x11E60398L, (long)sum);
        }

        [Fact]
        public void Adler32SplitsLongInputIntoBlocksWithoutOverflow()
        {
            object adler = Create("Codec.Adler32Checksum");
            MethodInfo update = adler.GetType().GetMethod("Update", Members);
            byte[] data = new byte[20000];
            for (int i = 0; i < data.Length; i++) data[i] = 0xFF;
            long whole = (long)update.Invoke(adler, new object[] { 1L, data, 0, data.Length });
            long first = (long)update.Invoke(adler, new object[] { 1L, data, 0, 7000 });
            long both = (long)update.Invoke(adler, new object[] { first, data, 7000, data.Length - 7000 });
            Assert.Equal(whole, both);
            Assert.Equal(0x9F51D664L, whole); // zlib.adler32(b"\xff" * 20000)
        }

        [Fact]
        public void OggPageCrcIsWrittenLittleEndianAtByte22()
        {
            object page = Create("Codec.Checksum");
            // A 26-byte header of zeros, then the body: with the Ogg CRC (polynomial 0x04C11DB7, no
            // initial or final xor) leading zeros add nothing, so the result is the CRC of "123456789",
            // 0x89A1897F (the CKSUM check value 0x765E7680 without its final inversion).
            byte[] header = new byte[26];
            header[22] = 0x55; // a stale checksum is cleared before hashing
            Set(page, "Bytes", header);
            Set(page, "Length", header.Length);
            Set(page, "Extra", Encoding.ASCII.GetBytes("123456789"));
            Set(page, "ExtraLength", 9);
            page.GetType().GetMethod("Finish", Members).Invoke(page, null);
            Assert.Equal(new byte[] { 0x7F, 0x89, 0xA1, 0x89 }, new[] { header[22], header[23], header[24], header[25] });
        }
    }
}
