using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GarriTor.Rtp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class JpegFrameTests
    {
        // A baseline 4:2:0 JPEG cut into RFC 2435 packets (tables in-band, Q=255) comes back as a
        // JPEG that decodes to the same picture.
        [Fact]
        public void JpegPacketsAreReassembledIntoADecodableJpeg()
        {
            byte[] jpeg;
            using (var bitmap = new Bitmap(64, 48))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(200, 40, 40));
                    g.FillRectangle(Brushes.Blue, 0, 0, 32, 24);
                }
                var stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }

            var tables = new List<byte>();
            int width = 0, height = 0, pos = 2, scan = 0;
            while (scan == 0)
            {
                int marker = jpeg[pos + 1], length = jpeg[pos + 2] << 8 | jpeg[pos + 3];
                if (marker == 0xDB)
                    for (int t = pos + 4; t < pos + 2 + length; t += 65)
                        for (int i = 1; i <= 64; i++) tables.Add(jpeg[t + i]);
                if (marker == 0xC0)
                {
                    height = jpeg[pos + 5] << 8 | jpeg[pos + 6];
                    width = jpeg[pos + 7] << 8 | jpeg[pos + 8];
                    Assert.Equal(0x22, jpeg[pos + 11]);
                }
                if (marker == 0xDA) scan = pos + 2 + length;
                pos += 2 + length;
            }
            var entropy = new byte[jpeg.Length - 2 - scan];
            Array.Copy(jpeg, scan, entropy, 0, entropy.Length);

            var frame = new JpegFrame();
            int offset = 0;
            for (uint seq = 0; offset < entropy.Length; seq++)
            {
                int chunk = Math.Min(400, entropy.Length - offset);
                var payload = new List<byte> { 0, (byte)(offset >> 16), (byte)(offset >> 8), (byte)offset, 1, 255, (byte)(width / 8), (byte)(height / 8) };
                if (offset == 0)
                {
                    payload.AddRange(new byte[] { 0, 0, 0, 128 });
                    payload.AddRange(tables);
                }
                payload.AddRange(new ArraySegment<byte>(entropy, offset, chunk));
                offset += chunk;
                var packet = new RtpPacket { PayloadType = 26, SequenceNumber = seq, Timestamp = 1000, Marker = offset == entropy.Length, DataPointer = new OffsetBuffer<byte>(payload.ToArray()) };
                frame.AddPacket(new RtpPacketJpeg(new RtpPacket(packet.ToByteArray())));
            }

            var assembled = frame.GetAssembledFrame();
            using (var decoded = new Bitmap(new MemoryStream(assembled.Buffer.ExtractArray(0, assembled.Buffer.Count))))
            {
                Assert.Equal(64, decoded.Width);
                Assert.Equal(48, decoded.Height);
                var blue = decoded.GetPixel(8, 8);
                var red = decoded.GetPixel(56, 40);
                Assert.True(blue.B > 200 && blue.R < 60, blue.ToString());
                Assert.True(red.R > 160 && red.B < 80, red.ToString());
            }
        }
    }
}
